/*
 * Declares four PobierzVatyDokumentu overloads over IVatDokumentuERP: a single record by vt_id, or
 * arrays by vt_ids, with no filter, or for one IDokumentERP.
 */
using tordeTo.Encje;

namespace tordeTo.Managery
{
    public interface IVatyDokumentuMgr : IMgr<IVatDokumentuERP>
    {
        bool PobierzVatyDokumentu(out IVatDokumentuERP vat, out string err, int vt_id);

        bool PobierzVatyDokumentu(out IVatDokumentuERP[] vaty, out string err, int[] vt_ids);

        bool PobierzVatyDokumentu(out IVatDokumentuERP[] vaty, out string err);

        /// <summary>
        /// A bare null argument is ambiguous with the vt_ids overload unless it is cast.
        /// </summary>
        bool PobierzVatyDokumentu(out IVatDokumentuERP[] vaty, out string err, IDokumentERP dok);
    }
}
