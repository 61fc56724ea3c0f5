/*
 * Manager of UmowaNX entities behind IUmowyMgr, built on MgrBazowy over the given IBazaERP. There
 * are lookups by id, by employee and by a list of employee ids, plus an unfiltered list. None of
 * them reads the database. Each returns false with a null result and a fixed error text.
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
    public class UmowyNXMgr : MgrBazowy<UmowaNX, IUmowaERP>, IUmowyMgr
    {
        public UmowyNXMgr(IBazaERP erp) : base(erp)
        {
        }

        public bool PobierzUmowe(out IUmowaERP umowa, out string err, int um_id)
        {
            umowa = null;
            err = "PobierzUmowe(" + um_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        /// <summary>
        /// The message starts with PobierzUmowyP(), which differs from the PobierzUmowy() text used
        /// by the other two list overloads.
        /// </summary>
        public bool PobierzUmowy(out IUmowaERP[] umowy, out string err, IPracownikERP pracownik)
        {
            umowy = null;
            err = "PobierzUmowyP(): dt == null";
            return false;
        }

        public bool PobierzUmowy(out IUmowaERP[] umowy, out string err)
        {
            umowy = null;
            err = "PobierzUmowy(): dt == null";
            return false;
        }

        /// <summary>
        /// This overload and the parameterless one share one error text, so a logged message does
        /// not show which of them failed.
        /// </summary>
        public bool PobierzUmowy(out IUmowaERP[] umowy, out string err, int[] idsPracownikow)
        {
            umowy = null;
            err = "PobierzUmowy(): dt == null";
            return false;
        }
    }
}
