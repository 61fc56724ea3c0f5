/*
 * Provides two PobierzZlecenia overloads, one for a single id and one for all records; both return
 * false with a null result and an err message, without touching the database.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using adWspolne;

namespace dordaVio.Managery
{
	public class ZleceniaNXMgr : MgrBazowy<ZlecenieNX, IZlecenieERP>, IZleceniaMgr
	{
		public ZleceniaNXMgr(IBazaERP erp) : base(erp)
		{
		}

		public bool PobierzZlecenia(out IZlecenieERP zlecenie, out string err, int zl_id)
		{
			err = "PobierzZlecenia(" + zl_id.NaString() + "): ";
			zlecenie = null;
			return false;
		}

		public bool PobierzZlecenia(out IZlecenieERP[] zlecenia, out string err)
		{
			zlecenia = null;
			err = "PobierzZlecenia(): dt == null";
			return false;
		}
	}
}
