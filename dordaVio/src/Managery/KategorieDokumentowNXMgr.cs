/*
 * Implements the document category manager without any query. Both the lookup by kd_id and the
 * full list always return false with a null result and a fixed err text.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using System.Runtime.InteropServices;
using adWspolne;

namespace dordaVio.Managery
{
    [ComVisible(false)]
    public class KategorieDokumentowNXMgr : MgrBazowy<KategoriaDokumentuNX, IKategoriaDokumentuERP>, IKategorieDokumentowMgr
    {
        public KategorieDokumentowNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        public bool PobierzKategorieDokumentu(out IKategoriaDokumentuERP kategoria, out string err, int kd_id)
        {
            kategoria = null;
            err = "PobierzKategorieDokumentu(" + kd_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        public bool PobierzKategorieDokumentow(out IKategoriaDokumentuERP[] kategorie, out string err)
        {
            kategorie = null;
            err = "PobierzKategorieDokumentow(): dt == null";
            return false;
        }
    }
}
