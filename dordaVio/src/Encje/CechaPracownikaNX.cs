/*
 * Maps a cpr_ row to a CechaPracownikaNX entity that holds just an id and a name, with no related
 * records to load lazily.
 */
using tordeTo.Encje;
using adWspolne;
using System.Data;

namespace dordaVio.Encje
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class CechaPracownikaNX : EncjaBazowy, ICechaPracownikaERP
	{
		public override int Id { get; set; }
		public string Nazwa { get; set; }

		public CechaPracownikaNX(tordeTo.IBazaERP erp) : base(erp)
		{
		}

		public static ICechaPracownikaERP EncjaZRow(DataRow r, tordeTo.IBazaERP bazaSubiekta)
		{
			return new CechaPracownikaNX(bazaSubiekta)
				{
					Id = r["cpr_Id"].NaInt(),
					Nazwa = r["cpr_Nazwa"].NaString()
				};
		}
	}
}
