/*
 * Wraps one ck_ row that links a contractor to a contractor feature. EncjaZRow passes ck_IdKhnt
 * and ck_IdCecha to the constructor and then sets Id. On first read, the Kontrahent and
 * CechaKontrahenta properties turn those ids into objects through Baza and cache them.
 */
using System.Data;
using System.Runtime.InteropServices;
using adWspolne;
using tordeTo.Encje;
using tordeTo;


namespace soldeRio.Encje
{
	[ComVisible(false)]
	public class Cecha_KontrahentGT : EncjaBazowy, ICecha_KontrahentERP
	{
		#region Właściwości interfejsu
		public override int Id
		{
			get;
			set;
		}

		/// <summary>
		/// Set only by the constructor or the Kontrahent setter. A value of 0 means no linked
		/// contractor and no lookup.
		/// </summary>
		public int Kontrahent_Id { get; private set; }
		IKontrahentERP kontrahent;
		public IKontrahentERP Kontrahent
		{
			get
			{
				// Queries Baza.Kontrahenci once and caches a success. A failed lookup returns null
				// without caching, so the next read queries again. The lookup message is
				// discarded.
				if (kontrahent == null && Kontrahent_Id != 0)
				{
					string _komunikat; IKontrahentERP _kontrahent;
					if (Baza.Kontrahenci.PobierzKontrahenta(out _kontrahent, out _komunikat, Kontrahent_Id))
					{
						kontrahent = _kontrahent;
						return kontrahent;
					}
					else
						return null;
				}
				else
					return kontrahent;
			}
			set
			{
				kontrahent = value;
				// Keeps Kontrahent_Id in step with the object; null gives 0.
				Kontrahent_Id = value == null ? 0 : value.Id;
			}
		}

		public int Cecha_Id { get; private set; }
		ICechaKontrahentaERP cechaKontrahenta;
		public ICechaKontrahentaERP CechaKontrahenta
		{
			get
			{
				// Uses the same lazy pattern, through Baza.CechyKontrahenta and keyed by Cecha_Id.
				if (cechaKontrahenta == null && Cecha_Id != 0)
				{
					string _komunikat; ICechaKontrahentaERP _cechaKontrahenta;
					if (Baza.CechyKontrahenta.PobierzCecheKontrahenta(out _cechaKontrahenta, out _komunikat, Cecha_Id))
					{
						cechaKontrahenta = _cechaKontrahenta;
						return cechaKontrahenta;
					}
					else
						return null;
				}
				else
					return cechaKontrahenta;
			}
			set
			{
				cechaKontrahenta = value;
				// Assigning null resets Cecha_Id to 0, which disables later lookups.
				Cecha_Id = value == null ? 0 : value.Id;
			}
		}
		#endregion

		#region Konstruktor
		public Cecha_KontrahentGT(IBazaERP erp, int _Kontrahent_Id, int _Cecha_Id)
			: base(erp)
		{
			Kontrahent_Id = _Kontrahent_Id;
			Cecha_Id = _Cecha_Id;
		}
		#endregion

		#region Metody statyczne
		public static ICecha_KontrahentERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
		{
			// Both link ids go through the constructor because their setters are private. Id is
			// set afterwards.
			return new Cecha_KontrahentGT(bazaSubiekta, r["ck_IdKhnt"].NaInt2(), r["ck_IdCecha"].NaInt2())
			{
				Id = r["ck_Id"].NaInt2(),
			};
		}
		#endregion
	}
}
