/*
 * Implements the custom-dictionary lookups of ISlownikiWlasneMgr without querying the database.
 * Each method sets its out value to null, fills err with a fixed text and returns false for any
 * argument.
 */
namespace dordaVio.Managery
{
    using System.Data.SqlClient;
    using System.Runtime.InteropServices;
    using dordaVio;
    using dordaVio.Encje;
    using tordeTo;
    using tordeTo.Encje;
    using tordeTo.Managery;
    using adWspolne;

    [ComVisible(false)]
    public class SlownikiWlasneNXMgr : MgrBazowy<SlownikWlasnyNX, ISlownikWlasnyERP>, ISlownikiWlasneMgr
    {
        public SlownikiWlasneNXMgr(IBazaERP erp)
            : base(erp)
        { }

        /// <summary>
        /// sw_id only appears in the err text.
        /// </summary>
        public bool PobierzSlownikWlasny(out ISlownikWlasnyERP slownik, out string err, int sw_id)
        {
            slownik = null;
            err = "PobierzSlownikWlasny(" + sw_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        public bool PobierzSlownikiWlasne(out ISlownikWlasnyERP[] slowniki, out string err)
        {
            slowniki = null;
            err = "PobierzSlownikiWlasne(): dt == null";
            return false;
        }

        /// <summary>
        /// slownik_id is not read, and err carries the same text as PobierzSlownikiWlasne.
        /// </summary>
        public bool PobierzSlownikiWlasneWgSlownika(out ISlownikWlasnyERP[] slowniki, out string err,
            int slownik_id)
        {
            slowniki = null;
            err = "PobierzSlownikiWlasne(): dt == null";
            return false;
        }
    }
}
