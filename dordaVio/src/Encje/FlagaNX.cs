/*
 * Describes one flag definition: its text, group, default flag and default comment, plus a colour
 * string from which a number is derived. EncjaZRow fills it from a DataRow, including the Kolor
 * column, and ToString gives the flag text.
 */
using tordeTo.Encje;
using tordeTo;
using System.Data;
using adWspolne;

namespace dordaVio.Encje
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class FlagaNX : EncjaBazowy, IFlagaERP
	{
		public override int Id { get; set; }
		private int numer;
		/// <summary>
		/// The getter derives the number only from Kolor, matched exactly and case-sensitively as
		/// an ARGB hex string. For example, "#FFFF0000" gives 3 and "#FF808080" gives 2. Several
		/// colours share a number, and a null or unlisted string falls to the default of 1.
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
		public GrupaFW_ERP Grupa { get; set; }
		public bool Domyslna { get; set; }
		public string DomyslnyKomentarz { get; set; }
		

		public FlagaNX(IBazaERP erp)
			: base(erp)
		{
		}

		public static IFlagaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
		{
			return new FlagaNX(bazaSubiekta)
			{
				Id = r["flg_Id"].NaInt(),
				Numer = r["flg_Numer"].NaInt(),
				Text = r["flg_Text"].NaString(),
				Grupa = (GrupaFW_ERP)r["flg_IdGrupy"].NaInt(),
				Domyslna = r["flg_Domyslna"].NaBoolean(),
				DomyslnyKomentarz = r["flg_DomyslnyKomentarz"].NaString(),
				Kolor = r["Kolor"].NaString()
			};
		}

		public override string ToString()
		{
			return Text.NaString();
		}
	}
}
