/*
 * Represents one e-mail address tied to an address record, built from an am_ row. The parent
 * address is fetched lazily by Adres_Id through Baza.Adresy and cached after the first successful
 * lookup.
 */
using tordeTo.Encje;
using adWspolne;
using System.Data;

namespace dordaVio.Encje
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class AdresEmailNX : EncjaBazowy, IAdresEmailERP
	{
		private IAdresERP adres;

		public override int Id { get; set; }

		public int Adres_Id { get; private set; }
		public IAdresERP Adres
		{
			get
			{
				// Id 0 means no parent and skips the query; failed loads are not cached and are
				// retried on the next read.
				if (this.adres == null && this.Adres_Id != 0)
				{
					string err;
					IAdresERP a;
					if (Baza.Adresy.PobierzAdres(out a, out err, this.Adres_Id))
					{
						this.adres = a;
						return this.adres;
					}
					else
						return null;
				}
				else
					return this.adres;
			}
			set
			{
				this.adres = value;
				this.Adres_Id = (value == null ? 0 : value.Id);
			}
		}
		public string Email { get; set; }
		public RodzajAdresuEmailERP RodzajAdresuEmail { get; set; }
		public bool Podstawowy { get; set; }

		public AdresEmailNX(tordeTo.IBazaERP erp, int _Adres_Id) : base(erp)
		{
			this.Adres_Id = _Adres_Id;
		}

		public static IAdresEmailERP EncjaZRow(DataRow r, tordeTo.IBazaERP bazaSubiekta)
		{
			// am_Rodzaj is cast to the enum without validation, and Adres_Id goes through the
			// constructor because its setter is private.
			return new AdresEmailNX(bazaSubiekta, r["am_IdAdres"].NaInt())
				{
					Id = r["am_Id"].NaInt(),
					Email = r["am_Email"].NaString(),
					Podstawowy = r["am_Podstawowy"].NaBoolean(),
					RodzajAdresuEmail = (RodzajAdresuEmailERP)r["am_Rodzaj"].NaInt()
				};
		}
	}
}
