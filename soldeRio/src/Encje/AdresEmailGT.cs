/*
 * Holds one e-mail entry of an address, filled from an am_ row by EncjaZRow. The owning address is
 * loaded from Adres_Id through Baza.Adresy on first read and cached once found.
 */
using System.Data;
using System.Runtime.InteropServices;
using adWspolne;
using tordeTo.Encje;
using tordeTo;


namespace soldeRio.Encje
{
	[ComVisible(false)]
	public class AdresEmailGT : EncjaBazowy, IAdresEmailERP
	{
		#region Właściwości interfejsu
		public override int Id
		{
			get;
			set;
		}

		public int Adres_Id { get; private set; }
		IAdresERP adres;
		public IAdresERP Adres
		{
			get
			{
				// With Adres_Id at 0 no query is made. A failed lookup returns null without
				// caching, so later reads retry it.
				if (adres == null && Adres_Id != 0)
				{
					string _komunikat; IAdresERP _adres;
					if (Baza.Adresy.PobierzAdres(out _adres, out _komunikat, Adres_Id))
					{
						adres = _adres;
						return adres;
					}
					else
						return null;
				}
				else
					return adres;
			}
			set
			{
				adres = value;
				// Setting null also resets Adres_Id to 0, which stops any later lookup.
				Adres_Id = value == null ? 0 : value.Id;
			}
		}

		public string Email { get; set; }
		public RodzajAdresuEmailERP RodzajAdresuEmail { get; set; }
		public bool Podstawowy { get; set; }
		#endregion

		#region Konstruktor
		public AdresEmailGT(IBazaERP erp, int _Adres_Id)
			: base(erp)
		{
			Adres_Id = _Adres_Id;
		}
		#endregion

		#region Metody statyczne
		public static IAdresEmailERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
		{
			// am_Rodzaj is cast straight to the enum. The cast accepts any integer, including
			// values with no named member.
			return new AdresEmailGT(bazaSubiekta, r["am_IdAdres"].NaInt2())
			{
				Id = r["am_Id"].NaInt2(),
				Email = r["am_Email"].NaString2(),
				Podstawowy = r["am_Podstawowy"].NaBoolean2(),
				RodzajAdresuEmail = (RodzajAdresuEmailERP)r["am_Rodzaj"].NaInt2(),
			};
		}
		#endregion
	}
}
