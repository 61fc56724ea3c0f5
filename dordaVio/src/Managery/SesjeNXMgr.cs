/*
 * Implements the three session lookups of ISesjeMgr without any database access. Each method sets
 * its out value to null, puts a fixed text into err and returns false, whatever arguments it
 * receives.
 */
namespace dordaVio.Managery
{
    using System;
    using System.Data.SqlClient;
    using System.Runtime.InteropServices;
    using dordaVio;
    using dordaVio.Encje;
    using tordeTo;
    using tordeTo.Encje;
    using tordeTo.Managery;
    using adWspolne;

    [ComVisible(false)]
    public class SesjeNXMgr : MgrBazowy<SesjaNX, ISesjaERP>, ISesjeMgr
    {
        public SesjeNXMgr(IBazaERP erp)
            : base(erp)
        { }

        /// <summary>
        /// sp_id is only formatted into the err text.
        /// </summary>
        public bool PobierzSesje(out ISesjaERP sesja, out string err, int sp_id)
        {
            sesja = null;
            err = "PobierzSesje(" + sp_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        public bool PobierzSesje(out ISesjaERP[] sesje, out string err)
        {
            sesje = null;
            err = "PobierzSesje(): dt == null";
            return false;
        }

        /// <summary>
        /// host, appId and the date range are not read, and err gets the same text as the
        /// parameterless overload.
        /// </summary>
        public bool PobierzSesje(out ISesjaERP[] sesje, out string err, string host, int appId, DateTime dataOd, DateTime dataDo)
        {
            sesje = null;
            err = "PobierzSesje(): dt == null";
            return false;
        }

    }
}
