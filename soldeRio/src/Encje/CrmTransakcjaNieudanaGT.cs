/*
 * Holds an Id and Nazwa pair read from a trn_ row by EncjaZRow. ToString returns the name, so
 * string conversion of the object shows Nazwa.
 */
using System.Data;
using System.Runtime.InteropServices;
using adWspolne;
using tordeTo.Encje;
using tordeTo;


namespace soldeRio.Encje
{
	[ComVisible(false)]
	public class CrmTransakcjaNieudanaGT : EncjaBazowy, ICrmTransakcjaNieudanaERP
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
		public CrmTransakcjaNieudanaGT(IBazaERP erp)
			: base(erp)
		{ }
		#endregion

		#region Metody statyczne
		public static ICrmTransakcjaNieudanaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
		{
			// Only trn_Id and trn_Nazwa are read; other columns of the row are ignored.
			return new CrmTransakcjaNieudanaGT(bazaSubiekta)
			{
				Id = r["trn_Id"].NaInt2(),
				Nazwa = r["trn_Nazwa"].NaString2(),
			};
		}

		public override string ToString()
		{
			// Returns Nazwa unchanged, null included.
			return Nazwa;
		}
		#endregion
	}
}
