/*
 * Maps a ckh_ row to a CechaKontrahentaNX entity that holds just an id and a name, so unlike the
 * address entities it has no related records to load lazily.
 */
using tordeTo.Encje;
using adWspolne;
using System.Data;

namespace dordaVio.Encje
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class CechaKontrahentaNX : EncjaBazowy, ICechaKontrahentaERP
	{
		public override int Id { get; set; }
		public string Nazwa { get; set; }

		public CechaKontrahentaNX(tordeTo.IBazaERP erp) : base(erp)
		{
		}

		public static ICechaKontrahentaERP EncjaZRow(DataRow r, tordeTo.IBazaERP bazaSubiekta)
		{
			return new CechaKontrahentaNX(bazaSubiekta)
				{
					Id = r["ckh_Id"].NaInt(),
					Nazwa = r["ckh_Nazwa"].NaString()
				};
		}
	}
}
