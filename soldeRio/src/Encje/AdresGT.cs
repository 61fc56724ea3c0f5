/*
 * Maps an adr_ row to an address entity and loads its related records on demand. EncjaZRow passes
 * three link ids to the constructor and copies the text columns. The Wojewodztwo, Panstwo and
 * Gmina properties load their objects from those ids through Baza on first read. The e-mail and
 * history collections load the same way, keyed by this object and by Id, so Id must be set before
 * they are read. AdresyHistoriaOstatni builds on AdresyHistoria.
 */
using System.Linq;
using System.Data;
using System.Runtime.InteropServices;
using adWspolne;
using tordeTo.Encje;
using tordeTo;


namespace soldeRio.Encje
{
	[ComVisible(false)]
	public class AdresGT : EncjaBazowy, IAdresERP
	{
		#region Właściwości interfejsu
		public override int Id
		{
			get;
			set;
		}

		public int IdObiektu { get; set; }

		public TypAdresuERP TypAdresu { get; set; }
		public string Nazwa { get; set; }
		public string PelnaNazwa { get; set; }
		public string Telefon { get; set; }
		public string Faks { get; set; }
		public string Ulica { get; set; }
		public string NrDomu { get; set; }
		public string NrLokalu { get; set; }

		/// <summary>
		/// Filled directly from adr_Adres. Nothing here builds it from Ulica, NrDomu, Kod or the
		/// other parts.
		/// </summary>
		public string AdresCaly { get; set; }

		public string Kod { get; set; }
		public string Miejscowosc { get; set; }

		/// <summary>
		/// Set only by the constructor or the Wojewodztwo setter. A value of 0 means no linked
		/// object, and no lookup is made.
		/// </summary>
		public int Wojwodztwo_Id { get; private set; }
		IWojewodztwoERP wojewodztwo;
		public IWojewodztwoERP Wojewodztwo
		{
			get
			{
				// The first read with a non-zero id queries Baza.Wojewodztwa and caches the
				// result. On failure the getter returns null and caches nothing, so each later
				// read queries again.
				if (wojewodztwo == null && Wojwodztwo_Id != 0)
				{
					string _komunikat; IWojewodztwoERP _wojewodztwo;
					if (Baza.Wojewodztwa.PobierzWojewodztwo(out _wojewodztwo, out _komunikat, Wojwodztwo_Id))
					{
						wojewodztwo = _wojewodztwo;
						return wojewodztwo;
					}
					else
						return null;
				}
				else
					return wojewodztwo;
			}
			set
			{
				wojewodztwo = value;
				Wojwodztwo_Id = value == null ? 0 : value.Id;
			}
		}

		public int Panstwo_Id { get; private set; }
		IPanstwoERP panstwo;
		public IPanstwoERP Panstwo
		{
			get
			{
				// Uses the same lazy pattern as Wojewodztwo, keyed by Panstwo_Id and looked up in
				// Baza.Panstwa.
				if (panstwo == null && Panstwo_Id != 0)
				{
					string _komunikat; IPanstwoERP _panstwo;
					if (Baza.Panstwa.PobierzPanstwo(out _panstwo, out _komunikat, Panstwo_Id))
					{
						panstwo = _panstwo;
						return panstwo;
					}
					else
						return null;
				}
				else
					return panstwo;
			}
			set
			{
				panstwo = value;
				// Keeps Panstwo_Id in step; null gives 0.
				Panstwo_Id = value == null ? 0 : value.Id;
			}
		}

		public string NIP { get; set; }

		public string Poczta { get; set; }

		public int Gmina_Id { get; private set; }
		IGminaERP gmina;
		public IGminaERP Gmina
		{
			get
			{
				// Uses the same lazy pattern, through Baza.Gminy and keyed by Gmina_Id.
				if (gmina == null && Gmina_Id != 0)
				{
					string _komunikat; IGminaERP _gmina;
					if (Baza.Gminy.PobierzGmine(out _gmina, out _komunikat, Gmina_Id))
					{
						gmina = _gmina;
						return gmina;
					}
					else
						return null;
				}
				else
					return gmina;
			}
			set
			{
				gmina = value;
				Gmina_Id = value == null ? 0 : value.Id;
			}
		}

		public string Powiat { get; set; }
		public string SkrytkaPocztowa { get; set; }
		public string Symbol { get; set; }

		IAdresEmailERP[] adresyEmail;
		public IAdresEmailERP[] AdresyEmail
		{
			get
			{
				// There is no id guard here. While the field is null, every read queries
				// Baza.AdresyEmail and passes this object. A failed query leaves the field null,
				// so the next read repeats it.
				if (adresyEmail == null)
				{
					string _komunikat; IAdresEmailERP[] _adresyEmail;
					if (Baza.AdresyEmail.PobierzAdresyEmailAdresu(out _adresyEmail, out _komunikat, this))
					{
						adresyEmail = _adresyEmail;
						return adresyEmail;
					}
					else
						return null;
				}
				else
					return adresyEmail;
			}
			set
			{
				// Assigning null clears the cache, so the next read reloads through
				// Baza.AdresyEmail.
				adresyEmail = value;
			}
		}

		IAdresHistoriaERP[] adresyHistoria;
		public IAdresHistoriaERP[] AdresyHistoria
		{
			get
			{
				// Keyed by Id, so a read before Id is set queries with 0. A failed query returns
				// null and is retried on the next read.
				if (adresyHistoria == null)
				{
					string _komunikat; IAdresHistoriaERP[] _AdresyHistoria;
					if (Baza.AdresyHistoria.PobierzAdresyHistoria(out _AdresyHistoria, out _komunikat, Id))
					{
						adresyHistoria = _AdresyHistoria;
						return adresyHistoria;
					}
					else
						return null;
				}
				else
					return adresyHistoria;
			}
			set
			{
				adresyHistoria = value;
			}
		}

		public IAdresHistoriaERP AdresyHistoriaOstatni
		{
			get
			{
				// May read AdresyHistoria up to three times; once it has loaded, all reads share
				// the cached array. Returns the entry with the highest Id: ids 7, 3 and 12 give
				// the entry with id 12. A null or empty array gives null.
				if (AdresyHistoria != null && AdresyHistoria.Any())
					return AdresyHistoria.OrderBy(a => a.Id).Last();
				else
					return null;
			}
		}
		#endregion

		#region Konstruktor
		public AdresGT(IBazaERP erp, int _Panstwo_Id, int _Wojwodztwo_Id, int _Gmina_Id)
			: base(erp)
		{
			Panstwo_Id = _Panstwo_Id;
			Wojwodztwo_Id = _Wojwodztwo_Id;
			Gmina_Id = _Gmina_Id;
		}
		#endregion

		#region Metody statyczne
		public static IAdresERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
		{
			// Only the three link ids go through the constructor, since their setters are private.
			// Every other column is copied by the initializer after construction.
			return new AdresGT(bazaSubiekta, r["adr_IdPanstwo"].NaInt2(), r["adr_IdWojewodztwo"].NaInt2(), r["adr_IdGminy"].NaInt2())
			{
				Id = r["adr_Id"].NaInt2(),
				IdObiektu = r["adr_IdObiektu"].NaInt2(),
				TypAdresu = (TypAdresuERP)r["adr_TypAdresu"].NaInt2(),
				Nazwa = r["adr_Nazwa"].NaString2(),
				PelnaNazwa = r["adr_NazwaPelna"].NaString2(),
				Telefon = r["adr_Telefon"].NaString2(),
				Faks = r["adr_Faks"].NaString2(),
				Ulica = r["adr_Ulica"].NaString2(),
				NrDomu = r["adr_NrDomu"].NaString2(),
				NrLokalu = r["adr_NrLokalu"].NaString2(),
				AdresCaly = r["adr_Adres"].NaString2(),
				Kod = r["adr_Kod"].NaString2(),
				Miejscowosc = r["adr_Miejscowosc"].NaString2(),
				NIP = r["adr_NIP"].NaString2(),
				Poczta = r["adr_Poczta"].NaString2(),
				Powiat = r["adr_Powiat"].NaString2(),
				SkrytkaPocztowa = r["adr_Skrytka"].NaString2(),
				Symbol = r["adr_Symbol"].NaString2(),			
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
