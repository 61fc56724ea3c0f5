/*
 * Maps a ctw_ row to a CechaTowaruNX entity that holds just an id and a name, with no related
 * records to load; ToString shows the name.
 */
using tordeTo.Encje;
using adWspolne;
using System.Data;

namespace dordaVio.Encje
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class CechaTowaruNX : EncjaBazowy, ICechaTowaruERP
	{
		public override int Id { get; set; }
		public string Nazwa { get; set; }

		public CechaTowaruNX(tordeTo.IBazaERP erp) : base(erp)
		{
		}

		public static ICechaTowaruERP EncjaZRow(DataRow r, tordeTo.IBazaERP bazaSubiekta)
		{
			return new CechaTowaruNX(bazaSubiekta)
				{
					Id = r["ctw_Id"].NaInt(),
					Nazwa = r["ctw_Nazwa"].NaString()
				};
		}

		public override string ToString()
		{
			return this.Nazwa;
		}
	}
}
