/*
 * Holds one historical snapshot of an address, built from an adrh_ row, with the same text fields
 * as the live address plus a link back to it via Adres_Id. Four related records, the original
 * address and the Wojewodztwo, Panstwo and Gmina records, are each stored as an id set by the
 * constructor. Each one is resolved lazily through the matching manager on Baza. All four getters
 * follow one rule: query only when the cache is null and the id is non-zero, cache only on
 * success, and otherwise return null so a later read retries. ToString returns the name.
 */
using tordeTo.Encje;
using adWspolne;
using System.Data;

namespace dordaVio.Encje
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class AdresHistoriaNX : EncjaBazowy, IAdresHistoriaERP
	{
		private IAdresERP adresOryginalny;
		private IWojewodztwoERP wojewodztwo;
		private IPanstwoERP panstwo;
		private IGminaERP gmina;

		public override int Id { get; set; }

		public int Adres_Id { get; private set; }
		public IAdresERP AdresOryginalny
		{
			get
			{
				// The original address is looked up by Adres_Id through Baza.Adresy; on failure
				// the cache stays null.
				if (this.adresOryginalny == null && this.Adres_Id != 0)
				{
					string err;
					IAdresERP a;
					if (Baza.Adresy.PobierzAdres(out a, out err, this.Adres_Id))
					{
						this.adresOryginalny = a;
						return this.adresOryginalny;
					}
					else
						return null;
				}
				else
					return this.adresOryginalny;
			}
			set
			{
				this.adresOryginalny = value;
				// Keeps Adres_Id matching the assigned object, so reassigning the original address
				// moves the link; null stores id 0.
				this.Adres_Id = (value == null ? 0 : value.Id);
			}
		}

		public string Nazwa { get; set; }
		public string PelnaNazwa { get; set; }
		public string Telefon { get; set; }
		public string Faks { get; set; }
		public string Ulica { get; set; }
		public string NrDomu { get; set; }
		public string NrLokalu { get; set; }
		public string AdresCaly { get; set; }
		public string Kod { get; set; }
		public string Miejscowosc { get; set; }

		/// <summary>
		/// Id behind the Wojewodztwo property; 0 means none and suppresses the lookup in the getter
		/// below.
		/// </summary>
		public int Wojwodztwo_Id { get; private set; }
		public IWojewodztwoERP Wojewodztwo
		{
			get
			{
				if (this.wojewodztwo == null && this.Wojwodztwo_Id != 0)
				{
					string err;
					IWojewodztwoERP woj;
					if (Baza.Wojewodztwa.PobierzWojewodztwo(out woj, out err, this.Wojwodztwo_Id))
					{
						this.wojewodztwo = woj;
						return this.wojewodztwo;
					}
					else
						return null;
				}
				else
					return this.wojewodztwo;
			}
			set
			{
				this.wojewodztwo = value;
				this.Wojwodztwo_Id = (value == null ? 0 : value.Id);
			}
		}

		public int Panstwo_Id { get; private set; }
		public IPanstwoERP Panstwo
		{
			get
			{
				if (this.panstwo == null && this.Panstwo_Id != 0)
				{
					string err;
					IPanstwoERP pan;
					if (Baza.Panstwa.PobierzPanstwo(out pan, out err, this.Panstwo_Id))
					{
						this.panstwo = pan;
						return this.panstwo;
					}
					else
						return null;
				}
				else
					return this.panstwo;
			}
			set
			{
				this.panstwo = value;
				this.Panstwo_Id = (value == null ? 0 : value.Id);
			}
		}

		public string NIP { get; set; }
		public string Poczta { get; set; }

		public int Gmina_Id { get; private set; }
		public IGminaERP Gmina
		{
			get
			{
				if (this.gmina == null && this.Gmina_Id != 0)
				{
					string err;
					IGminaERP gm;
					if (Baza.Gminy.PobierzGmine(out gm, out err, this.Gmina_Id))
					{
						this.gmina = gm;
						return this.gmina;
					}
					else
						return null;
				}
				else
					return this.gmina;
			}
			set
			{
				this.gmina = value;
				this.Gmina_Id = (value == null ? 0 : value.Id);
			}
		}

		public string Powiat { get; set; }
		public string SkrytkaPocztowa { get; set; }
		public string Symbol { get; set; }

		public AdresHistoriaNX(tordeTo.IBazaERP erp, int _Adres_Id, int _Panstwo_Id, 
			int _Wojwodztwo_Id, int _Gmina_Id) : base(erp)
		{
			this.Adres_Id = _Adres_Id;
			this.Panstwo_Id = _Panstwo_Id;
			this.Wojwodztwo_Id = _Wojwodztwo_Id;
			this.Gmina_Id = _Gmina_Id;
		}

		public static IAdresHistoriaERP EncjaZRow(DataRow r, tordeTo.IBazaERP bazaSubiekta)
		{
			// Constructor argument order is address, Panstwo, Wojewodztwo, Gmina, which differs
			// from the order the properties are declared in; passing the ids in another order
			// would link the wrong records.
			return new AdresHistoriaNX(bazaSubiekta, r["adrh_IdAdresu"].NaInt(), r["adrh_IdPanstwo"].NaInt(), 
				r["adrh_IdWojewodztwo"].NaInt(), r["adrh_IdGminy"].NaInt())
				{
					Id = r["adrh_Id"].NaInt(),
					Nazwa = r["adrh_Nazwa"].NaString(),
					PelnaNazwa = r["adrh_NazwaPelna"].NaString(),
					Telefon = r["adrh_Telefon"].NaString(),
					Faks = r["adrh_Faks"].NaString(),
					Ulica = r["adrh_Ulica"].NaString(),
					NrDomu = r["adrh_NrDomu"].NaString(),
					NrLokalu = r["adrh_NrLokalu"].NaString(),
					AdresCaly = r["adrh_Adres"].NaString(),
					Kod = r["adrh_Kod"].NaString(),
					Miejscowosc = r["adrh_Miejscowosc"].NaString(),
					NIP = r["adrh_NIP"].NaString(),
					Poczta = r["adrh_Poczta"].NaString(),
					Powiat = r["adrh_Powiat"].NaString(),
					SkrytkaPocztowa = r["adrh_Skrytka"].NaString(),
					Symbol = r["adrh_Symbol"].NaString(),
				};
		}

		public override string ToString()
		{
			// Displays the snapshot by its Nazwa alone.
			return this.Nazwa;
		}
	}
}
