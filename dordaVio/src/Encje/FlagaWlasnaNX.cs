/*
 * Represents a flag attached to one object: the flag group, object type, object id and flag id, a
 * comment, the user who set it, and when it last changed. The text, number and colour of the flag
 * definition are copied onto it from the flg_ and Kolor columns of the same DataRow. The user is
 * fetched through Baza on the first read of Uzytkownik. ToString joins the flag text with the
 * comment.
 */
using System;
using tordeTo.Encje;
using tordeTo;
using System.Data;
using adWspolne;

namespace dordaVio.Encje
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class FlagaWlasnaNX : EncjaBazowy, IFlagaWlasnaERP
	{
		public override int Id { get; set; }
		public GrupaFW_ERP GrupyFlag { get; set; }
		public TypObiektuFW_ERP TypObiektu { get; set; }
		public int IdObiektu { get; set; }
		public int IdFlagi { get; set; }
		public string Komentarz { get; set; }
		/// <summary>
		/// Set only by the constructor and the Uzytkownik setter, so it stays matched to the cached
		/// user.
		/// </summary>
		public int Uzytkownik_Id { get; private set; }

		private IUzytkownikERP uzytkownik;
		/// <summary>
		/// A query runs only while nothing is cached and Uzytkownik_Id is nonzero. A failed query
		/// returns null and caches nothing, so later reads retry, and assigning null resets the id
		/// to 0.
		/// </summary>
		public IUzytkownikERP Uzytkownik
		{
			get
			{
				if ((uzytkownik == null) && (Uzytkownik_Id != 0))
				{
					string blad;
					IUzytkownikERP wynik;
					if (Baza.Uzytkownicy.PobierzUzytkownika(out wynik, out blad, Uzytkownik_Id))
					{
						uzytkownik = wynik;
						return uzytkownik;
					}
					else
						return null;
				}
				else
					return uzytkownik;
			}
			set { uzytkownik = value; Uzytkownik_Id = value == null ? 0 : value.Id; }
		}

		public DateTime CzasOstatniejZmiany { get; set; }
		private int numer;
		/// <summary>
		/// Same colour table as FlagaNX.Numer: the number comes only from Kolor, with 1 for a null
		/// or unlisted string. A change to one table is not seen by the other.
		/// </summary>
		public int Numer
		{
			get
			{
				switch (Kolor)
				{

					case "#FFFF0000": return 3;//czerwony
					case "#FFFFFFFF": return 1;//bialy
					case "#FFFFFF00": return 4;//zolty
					case "#FFFFA500": return 4;//pomaranczowy
					case "#FFDC143C": return 3;//szkarlatny
					case "#FFFFC0CB": return 8;//rozowy
					case "#FFDDA0DD": return 8;//sliwkowy
					case "#FF9400D3": return 8;//fiolotowy
					case "#FF0000CD": return 7;//niebieski
					case "#FF4169E1": return 6;//blekitny
					case "#FF87CEFA": return 6;//blekitny
					case "#FF008000": return 5;//zielony
					case "#FF9ACD32": return 5;//jasno zielony
					case "#FF808000": return 10;//oliwkowy
					case "#FFA52A2A": return 3;//brazowy
					case "#FF000000": return 9;//czarny
					case "#FF808080": return 2;//szary
					default: return 1;
				}
			}
			set { numer = value; }
		}
		public string Kolor { get; set; }
		public string Text { get; set; }

		public FlagaWlasnaNX(IBazaERP erp, GrupaFW_ERP _GrupyFlag, TypObiektuFW_ERP _TypObiektu, int _IdObiektu, int _IdFlagi, int _Uzytkownik_Id)
			: base(erp)
		{
			GrupyFlag = _GrupyFlag;
			TypObiektu = _TypObiektu;
			IdObiektu = _IdObiektu;
			IdFlagi = _IdFlagi;
			Uzytkownik_Id = _Uzytkownik_Id;
		}

		public static IFlagaWlasnaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
		{
			// The five identifying ids go through the constructor because Uzytkownik_Id has a
			// private setter. CzasOstatniejZmiany is read with NaDate into a non-nullable
			// DateTime.
			return new FlagaWlasnaNX(bazaSubiekta,
				(GrupaFW_ERP)r["flw_IdGrupyFlag"].NaInt(),
				(TypObiektuFW_ERP)r["flw_TypObiektu"].NaInt(),
				r["flw_IdObiektu"].NaInt(),
				r["flw_IdFlagi"].NaInt(),
				r["flw_IdUzytkownika"].NaInt())
			{
				CzasOstatniejZmiany = r["flw_CzasOstatniejZmiany"].NaDate(),
				Komentarz = r["flw_Komentarz"].NaString(),
				Numer = r["flg_Numer"].NaInt(),
				Text = r["flg_Text"].NaString(),
				Kolor = r["Kolor"].NaString()

			};
		}

		/// <summary>
		/// Trims both parts and joins them with ": " only when both are non-blank. Text " A " with
		/// Komentarz "" gives "A", Text "A" with Komentarz "b" gives "A: b", and both blank gives
		/// an empty string. Trim is called on both in every branch, so neither may be null.
		/// </summary>
		public override string ToString()
		{
			if (Text.Trim().Length == 0)
				return Komentarz.Trim();
			else
			{
				if (Komentarz.Trim().Length == 0)
					return Text.Trim();
				else
					return Text.Trim() + ": " + Komentarz.Trim();
			}
		}
	}
}
