/*
 * Manager of VatDokumentuNX entities behind IVatyDokumentuMgr on MgrBazowy. Unlike the
 * neighbouring managers, every lookup here reports success with an empty err and no data. The list
 * overloads return a fresh empty array, and the single lookup returns null.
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
    public class VatyDokumentuNXMgr : MgrBazowy<VatDokumentuNX, IVatDokumentuERP>, IVatyDokumentuMgr
    {
        public VatyDokumentuNXMgr(IBazaERP erp) : base(erp)
        {
        }

        /// <summary>
        /// Returns true while leaving vat null, so a caller that checks only the bool must still
        /// test the output for null before using it.
        /// </summary>
        public bool PobierzVatyDokumentu(out IVatDokumentuERP vat, out string err, int vt_id)
        {
            vat = null;
            err = "";
            return true;
        }

        public bool PobierzVatyDokumentu(out IVatDokumentuERP[] vaty, out string err)
        {
            vaty = new IVatDokumentuERP[0];
            err = "";
            return true;
        }

        /// <summary>
        /// Neither dok here nor vt_ids below is read. Each call allocates a new zero-length array,
        /// so callers can loop over the result without a null check.
        /// </summary>
        public bool PobierzVatyDokumentu(out IVatDokumentuERP[] vaty, out string err, IDokumentERP dok)
        {
            vaty = new IVatDokumentuERP[0];
            err = "";
            return true;
        }

        public bool PobierzVatyDokumentu(out IVatDokumentuERP[] vaty, out string err, int[] vt_ids)
        {
            vaty = new IVatDokumentuERP[0];
            err = "";
            return true;
        }
    }
}
