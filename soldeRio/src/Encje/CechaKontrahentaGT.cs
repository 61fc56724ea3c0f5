/*
 * Holds an Id and Nazwa pair read from a ckh_ row by EncjaZRow. Cecha_KontrahentGT resolves its
 * Cecha_Id to such an object through Baza.CechyKontrahenta.
 */
using System.Data;
using System.Runtime.InteropServices;
using adWspolne;
using tordeTo.Encje;
using tordeTo;


namespace soldeRio.Encje
{
	[ComVisible(false)]
	public class CechaKontrahentaGT : EncjaBazowy, ICechaKontrahentaERP
	{
		#region Właściwości interfejsu
		public override int Id
		{
			get;
			set;
		}

		public string Nazwa { get; set; }
		#endregion

		#region Konstruktor
		public CechaKontrahentaGT(IBazaERP erp)
			: base(erp)
		{ }
		#endregion

		#region Metody statyczne
		public static ICechaKontrahentaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
		{
			// Only ckh_Id and ckh_Nazwa are read; other columns of the row are ignored.
			return new CechaKontrahentaGT(bazaSubiekta)
			{
				Id = r["ckh_Id"].NaInt2(),
				Nazwa = r["ckh_Nazwa"].NaString2(),
			};
		}
		#endregion
	}
}
