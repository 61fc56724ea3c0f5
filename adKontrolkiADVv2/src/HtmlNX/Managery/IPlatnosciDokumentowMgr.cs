/*
 * Adds fetching the IPlatnoscDokumentuERP entries of one document id, with a bool result and error
 * text through err.
 */
using tordeTo.Managery;
using adKontrolkiADVv2.HtmlNX.Encje;

namespace adKontrolkiADVv2.HtmlNX.Managery
{
    public interface IPlatnosciDokumentowMgr : IMgr<IPlatnoscDokumentuERP>
    {
        bool PobierzPlatnosciWgDokumentu(out IPlatnoscDokumentuERP[] platnosci, out string err, int dok_id);
    }
}
