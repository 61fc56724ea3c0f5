/*
 * Maps an adrh_ row to an address history entry. The entry repeats the address text fields and
 * links back to its source address. EncjaZRow passes four link ids to the constructor and copies
 * the text columns through the initializer. Each linked object is loaded from its id through Baza
 * on first read and cached, and each setter keeps its id in step. AdresGT.AdresyHistoria returns
 * arrays of these entries, and AdresGT.AdresyHistoriaOstatni picks among them by Id.
 */
using System.Data;
using System.Runtime.InteropServices;
using adWspolne;
using tordeTo.Encje;
using tordeTo;


namespace soldeRio.Encje
{
	[ComVisible(false)]
	public class AdresHistoriaGT : EncjaBazowy, IAdresHistoriaERP
	{
		#region Właściwości interfejsu
		public override int Id
		{
			get;
			set;
		}

		/// <summary>
		/// Id of the source address, set by the constructor or the AdresOryginalny setter. A value
		/// of 0 skips the lookup.
		/// </summary>
		public int Adres_Id { get; private set; }
		IAdresERP adresOryginalny;
		public IAdresERP AdresOryginalny
		{
			get
			{
				// Looks up the source through Baza.Adresy, the same call AdresEmailGT uses. A
				// failure returns null without caching, so the next read retries.
				if (adresOryginalny == null && Adres_Id != 0)
				{
					string _komunikat; IAdresERP _adres;
					if (Baza.Adresy.PobierzAdres(out _adres, out _komunikat, Adres_Id))
					{
						adresOryginalny = _adres;
						return adresOryginalny;
					}
					else
						return null;
				}
				else
					return adresOryginalny;
			}
			set
			{
				adresOryginalny = value;
				// Assigning null resets Adres_Id to 0, so no later lookup is attempted.
				Adres_Id = value == null ? 0 : value.Id;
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
		/// Follows the AdresGT pattern: a private setter, and 0 means no link.
		/// </summary>
		public int Wojwodztwo_Id { get; private set; }
		IWojewodztwoERP wojewodztwo;
		public IWojewodztwoERP Wojewodztwo
		{
			get
			{
				// On first read with a non-zero id, queries Baza.Wojewodztwa and caches a success.
				// A failure returns null and is retried on the next read.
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
				// Uses the same lazy lookup, through Baza.Panstwa and keyed by Panstwo_Id.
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
				// Uses the same lazy lookup, through Baza.Gminy and keyed by Gmina_Id.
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
		#endregion

		#region Konstruktor
		public AdresHistoriaGT(IBazaERP erp, int _Adres_Id, int _Panstwo_Id, int _Wojwodztwo_Id, int _Gmina_Id)
			: base(erp)
		{
			Adres_Id = _Adres_Id;
			Panstwo_Id = _Panstwo_Id;
			Wojwodztwo_Id = _Wojwodztwo_Id;
			Gmina_Id = _Gmina_Id;
		}
		#endregion

		#region Metody statyczne
		public static IAdresHistoriaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
		{
			// The constructor takes adrh_IdAdresu, adrh_IdPanstwo, adrh_IdWojewodztwo and
			// adrh_IdGminy in that order. All four are plain ints, so swapping two would link the
			// wrong records without any error.
			return new AdresHistoriaGT(bazaSubiekta, r["adrh_IdAdresu"].NaInt2(), r["adrh_IdPanstwo"].NaInt2(), r["adrh_IdWojewodztwo"].NaInt2(), r["adrh_IdGminy"].NaInt2())
			{
				Id = r["adrh_Id"].NaInt2(),
				Nazwa = r["adrh_Nazwa"].NaString2(),
				PelnaNazwa = r["adrh_NazwaPelna"].NaString2(),
				Telefon = r["adrh_Telefon"].NaString2(),
				Faks = r["adrh_Faks"].NaString2(),
				Ulica = r["adrh_Ulica"].NaString2(),
				NrDomu = r["adrh_NrDomu"].NaString2(),
				NrLokalu = r["adrh_NrLokalu"].NaString2(),
				AdresCaly = r["adrh_Adres"].NaString2(),
				Kod = r["adrh_Kod"].NaString2(),
				Miejscowosc = r["adrh_Miejscowosc"].NaString2(),
				NIP = r["adrh_NIP"].NaString2(),
				Poczta = r["adrh_Poczta"].NaString2(),
				Powiat = r["adrh_Powiat"].NaString2(),
				SkrytkaPocztowa = r["adrh_Skrytka"].NaString2(),
				Symbol = r["adrh_Symbol"].NaString2(),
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
