/*
 * Manager for Zestawienie records whose two methods run no query: each sets its output to null,
 * fills err with a fixed message containing the method name, and returns false, so callers always
 * take their failure path.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using adWspolne;

namespace dordaVio.Managery
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ZestawieniaNXMgr : MgrBazowy<ZestawienieNX, IZestawienieERP>, IZestawieniaMgr
	{
		public ZestawieniaNXMgr(IBazaERP erp)
			: base(erp)
		{
		}

		public bool PobierzZestawienie(out IZestawienieERP zestawienie, out string err, int ze_id)
		{
			zestawienie = null;
			err = "PobierzZestawienie(" + ze_id.NaString() + "): dt.Rows.Count != 1";
			return false;
		}

		public bool PobierzZestawienia(out IZestawienieERP[] zestawienia, out string err)
		{
			zestawienia = null;
			err = "PobierzZestawienia(): dt == null";
			return false;
		}
	}
}
