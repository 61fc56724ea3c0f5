/*
 * Implements the file position manager with two PobierzPozycje overloads, one taking kwp_id and
 * one returning all positions. Neither runs a query, and both always return false with a null
 * output and a fixed err text. Each body sits in a try whose catch gives the same null-and-false
 * result, with the exception message appended.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using adWspolne;

namespace dordaVio.Managery
{
    [ComVisible(false)]
    public class KartotekaPozycjeNXMgr : MgrBazowy<KartotekaPozycjaNX, IKartotekaPozycjaERP>, IKartotekaPozycjeMgr
    {
        public KartotekaPozycjeNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// The overload is chosen by the out parameter's type: a single IKartotekaPozycjaERP here,
        /// an array in the one below.
        /// </summary>
        public bool PobierzPozycje(out IKartotekaPozycjaERP pozycja, out string err, int kwp_id)
        {
            try
            {
                pozycja = null;
                err = "PobierzPozycje(" + kwp_id.NaString() + "): dt.Rows.Count != 1";
                return false;
            }
            catch (Exception ex)
            {
                err = "PobierzPozycje(" + kwp_id.NaString() + "): " + ex.Message;
                pozycja = null;
                return false;
            }
        }

        public bool PobierzPozycje(out IKartotekaPozycjaERP[] pozycje, out string err)
        {
            try
            {
                pozycje = null;
                err = "PobierzPozycje(): dt == null";
                return false;
            }
            catch (Exception ex)
            {
                err = "PobierzPozycje(): " + ex.Message;
                pozycje = null;
                return false;
            }
        }
    }
}
