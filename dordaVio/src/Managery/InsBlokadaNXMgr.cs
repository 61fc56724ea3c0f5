/*
 * Implements the lock manager interface without touching the database. Both Pobierz methods always
 * return false with a null output and a fixed err text. CzyObiektMaBlokade always returns null,
 * whatever id, typ and minut are passed.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using adWspolne;

namespace dordaVio.Managery
{
    [ComVisible(false)]
    public class InsBlokadaNXMgr : MgrBazowy<InsBlokadaNX, IInsBlokadaERP>, IInsBlokadaMgr
    {
        public InsBlokadaNXMgr(IBazaERP erp)
            : base(erp)
        {
        }

        public bool PobierzBlokade(out IInsBlokadaERP blokada, out string err, int bl_id)
        {
            blokada = null;
            err = "PobierzBlokade(" + bl_id.NaString() + "): dt.Rows.Count != 1";
            return false;
        }

        public bool PobierzBlokady(out IInsBlokadaERP[] blokady, out string err)
        {
            blokady = null;
            err = "PobierzBlokady(): dt == null";
            return false;
        }

        public IInsBlokadaERP CzyObiektMaBlokade(int id, TypInsBlokadyERP typ, int minut)
        {
            return null;
        }
    }
}
