/*
 * Holds an Id and Nazwa pair read from a ctw_ row by EncjaZRow. Cecha_TowarGT resolves
 * CechaTowaru_Id to such an object through Baza.CechyTowaru.
 */
using System.Data;
using System.Runtime.InteropServices;
using adWspolne;
using tordeTo.Encje;
using tordeTo;


namespace soldeRio.Encje
{
	[ComVisible(false)]
	public class CechaTowaruGT : EncjaBazowy, ICechaTowaruERP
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
		public CechaTowaruGT(IBazaERP erp)
			: base(erp)
		{ }
		#endregion

		#region Metody statyczne
		public static ICechaTowaruERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
		{
			return new CechaTowaruGT(bazaSubiekta)
			{
				Id = r["ctw_Id"].NaInt2(),
				Nazwa = r["ctw_Nazwa"].NaString2(),
			};
		}

		public override string ToString()
		{
			// Returns Nazwa unchanged, so string conversion shows the name.
			return Nazwa;
		}
		#endregion
	}
}
