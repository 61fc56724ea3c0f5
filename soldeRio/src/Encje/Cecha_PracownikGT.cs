/*
 * Wraps one cp_ row that links an employee to an employee feature. EncjaZRow passes cp_IdPrac and
 * cp_IdCecha to the constructor and then sets Id. On first read, the Pracownik and CechaPracownika
 * properties turn those ids into objects through Baza and cache them.
 */
using System.Data;
using System.Runtime.InteropServices;
using adWspolne;
using tordeTo.Encje;
using tordeTo;


namespace soldeRio.Encje
{
	[ComVisible(false)]
	public class Cecha_PracownikGT : EncjaBazowy, ICecha_PracownikERP
	{
		#region Właściwości interfejsu
		public override int Id
		{
			get;
			set;
		}

		/// <summary>
		/// Set only by the constructor or the Pracownik setter. A value of 0 means no linked
		/// employee and no lookup.
		/// </summary>
		public int Pracownik_Id { get; private set; }
		IPracownikERP pracownik;
		public IPracownikERP Pracownik
		{
			get
			{
				// Queries Baza.Pracownicy once and caches a success. A failed lookup returns null
				// uncached, so the next read queries again.
				if (pracownik == null && Pracownik_Id != 0)
				{
					string _komunikat; IPracownikERP _pracownik;
					if (Baza.Pracownicy.PobierzPracownika(out _pracownik, out _komunikat, Pracownik_Id))
					{
						pracownik = _pracownik;
						return pracownik;
					}
					else
						return null;
				}
				else
					return pracownik;
			}
			set
			{
				pracownik = value;
				// Keeps Pracownik_Id in step with the object; null gives 0.
				Pracownik_Id = value == null ? 0 : value.Id;
			}
		}

		public int Cecha_Id { get; private set; }
		ICechaPracownikaERP cechaPracownika;
		public ICechaPracownikaERP CechaPracownika
		{
			get
			{
				// Uses the same lazy pattern, through Baza.CechyPracownika and keyed by Cecha_Id.
				if (cechaPracownika == null && Cecha_Id != 0)
				{
					string _komunikat; ICechaPracownikaERP _cechaPracownika;
					if (Baza.CechyPracownika.PobierzCechePracownika(out _cechaPracownika, out _komunikat, Cecha_Id))
					{
						cechaPracownika = _cechaPracownika;
						return cechaPracownika;
					}
					else
						return null;
				}
				else
					return cechaPracownika;
			}
			set
			{
				cechaPracownika = value;
				// Assigning null resets Cecha_Id to 0, which disables later lookups.
				Cecha_Id = value == null ? 0 : value.Id;
			}
		}
		#endregion

		#region Konstruktor
		public Cecha_PracownikGT(IBazaERP erp, int _Pracownik_Id, int _Cecha_Id)
			: base(erp)
		{
			Pracownik_Id = _Pracownik_Id;
			Cecha_Id = _Cecha_Id;
		}
		#endregion

		#region Metody statyczne
		public static ICecha_PracownikERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
		{
			// Both link ids go through the constructor because their setters are private. Id is
			// set afterwards.
			return new Cecha_PracownikGT(bazaSubiekta, r["cp_IdPrac"].NaInt2(), r["cp_IdCecha"].NaInt2())
			{
				Id = r["cp_Id"].NaInt2(),
			};
		}
		#endregion
	}
}
