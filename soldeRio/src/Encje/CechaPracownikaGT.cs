/*
 * Holds an Id and Nazwa pair read from a cpr_ row by EncjaZRow. Cecha_PracownikGT resolves its
 * Cecha_Id to such an object through Baza.CechyPracownika.
 */
using System.Data;
using System.Runtime.InteropServices;
using adWspolne;
using tordeTo.Encje;
using tordeTo;


namespace soldeRio.Encje
{
	[ComVisible(false)]
	public class CechaPracownikaGT : EncjaBazowy, ICechaPracownikaERP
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
		public CechaPracownikaGT(IBazaERP erp)
			: base(erp)
		{ }
		#endregion

		#region Metody statyczne
		public static ICechaPracownikaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
		{
			// Only cpr_Id and cpr_Nazwa are read; other columns are ignored.
			return new CechaPracownikaGT(bazaSubiekta)
			{
				Id = r["cpr_Id"].NaInt2(),
				Nazwa = r["cpr_Nazwa"].NaString2(),
			};
		}
		#endregion
	}
}
