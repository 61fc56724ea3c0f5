/*
 * Represents a live address row (adr_ columns) and resolves its linked Wojewodztwo, Panstwo and
 * Gmina records lazily by stored id, the same way the history snapshots do. It also lazily loads
 * two collections: the e-mail addresses attached to this address, fetched by passing the whole
 * entity, and the history snapshots, fetched by this address's Id. AdresyHistoriaOstatni builds on
 * the history collection to pick the newest snapshot. Collections are loaded whenever their cache
 * is null, with no id check, and are cached only after a successful fetch.
 */
using tordeTo.Encje;
using adWspolne;
using System.Data;
using System.Linq;

namespace dordaVio.Encje
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class AdresNX : EncjaBazowy, IAdresERP
	{
		private IWojewodztwoERP wojewodztwo;
		private IPanstwoERP panstwo;
		private IGminaERP gmina;
		/// <summary>
		/// Cached arrays for the two lazy collections; setting either one to null makes the next
		/// read query again.
		/// </summary>
		private IAdresEmailERP[] adresyEmail;
		private IAdresHistoriaERP[] adresyHistoria;

		public override int Id { get; set; }
		public int IdObiektu { get; set; }
		public TypAdresuERP TypAdresu { get; set; }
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

		public IAdresEmailERP[] AdresyEmail
		{
			get
			{
				// Unlike the single links, there is no id guard here, so even an address with Id 0
				// triggers a query; the manager receives this entity itself rather than an id.
				if (this.adresyEmail == null)
				{
					string err;
					IAdresEmailERP[] ae;
					if (Baza.AdresyEmail.PobierzAdresyEmailAdresu(out ae, out err, this))
					{
						this.adresyEmail = ae;
						return this.adresyEmail;
					}
					else
						return null;
				}
				else
					return this.adresyEmail;
			}
			set
			{
				this.adresyEmail = value;
			}
		}

		public IAdresHistoriaERP[] AdresyHistoria
		{
			get
			{
				if (this.adresyHistoria == null)
				{
					string err;
					IAdresHistoriaERP[] ah;
					// History rows are selected by this address's Id, so Id must be set before the
					// first read, or the cache will hold the results for the wrong key.
					if (Baza.AdresyHistoria.PobierzAdresyHistoria(out ah, out err, this.Id))
					{
						this.adresyHistoria = ah;
						return this.adresyHistoria;
					}
					else
						return null;
				}
				else
					return this.adresyHistoria;
			}
			set
			{
				this.adresyHistoria = value;
			}
		}

		public IAdresHistoriaERP AdresyHistoriaOstatni
		{
			get 
			{ 
				// Reads AdresyHistoria, which may query the database on first use; an empty array
				// or a failed load gives null. The newest snapshot is the one with the highest Id:
				// for example, ids 5, 12 and 9 yield the snapshot with Id 12.
				if(this.AdresyHistoria != null && this.AdresyHistoria.Count() > 0)
					return this.AdresyHistoria.OrderBy(a => a.Id).Last();
				else
					return null;
			}
		}

		public AdresNX(tordeTo.IBazaERP erp, int _Panstwo_Id, int _Wojwodztwo_Id, int _Gmina_Id) : base(erp)
		{
			this.Panstwo_Id = _Panstwo_Id;
			this.Wojwodztwo_Id = _Wojwodztwo_Id;
			this.Gmina_Id = _Gmina_Id;
		}

		public static IAdresERP EncjaZRow(DataRow r, tordeTo.IBazaERP bazaSubiekta)
		{
			// Only the three link ids go through the constructor because their setters are
			// private; IdObiektu and TypAdresu come from the same row, with the enum cast
			// unchecked.
			return new AdresNX(bazaSubiekta, r["adr_IdPanstwo"].NaInt(), r["adr_IdWojewodztwo"].NaInt(),
				r["adr_IdGminy"].NaInt())
				{
					Id = r["adr_Id"].NaInt(),
					IdObiektu = r["adr_IdObiektu"].NaInt(),
					TypAdresu = (TypAdresuERP)r["adr_TypAdresu"].NaInt(),
					Nazwa = r["adr_Nazwa"].NaString(),
					PelnaNazwa = r["adr_NazwaPelna"].NaString(),
					Telefon = r["adr_Telefon"].NaString(),
					Faks = r["adr_Faks"].NaString(),
					Ulica = r["adr_Ulica"].NaString(),
					NrDomu = r["adr_NrDomu"].NaString(),
					NrLokalu = r["adr_NrLokalu"].NaString(),
					AdresCaly = r["adr_Adres"].NaString(),
					Kod = r["adr_Kod"].NaString(),
					Miejscowosc = r["adr_Miejscowosc"].NaString(),
					NIP = r["adr_NIP"].NaString(),
					Poczta = r["adr_Poczta"].NaString(),
					Powiat = r["adr_Powiat"].NaString(),
					SkrytkaPocztowa = r["adr_Skrytka"].NaString(),
					Symbol = r["adr_Symbol"].NaString(),
				};
		}

		public override string ToString()
		{
			// Displays the address by its Nazwa alone.
			return this.Nazwa;
		}
	}
}
