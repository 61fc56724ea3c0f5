/*
 * Wraps one adk_ row, which links a contractor to an address history entry. EncjaZRow passes the
 * two link ids to the constructor and then sets Id. On first read, the Kontrahent and AdresH
 * properties turn those ids into objects through Baza and cache them. Each setter updates the
 * matching id, so the object and its id stay in step.
 */
using System.Data;
using System.Runtime.InteropServices;
using adWspolne;
using tordeTo.Encje;
using tordeTo;


namespace soldeRio.Encje
{
	[ComVisible(false)]
	public class AdresDostawy_KontrahentGT : EncjaBazowy, IAdresDostawy_KontrahentERP
	{
		#region Właściwości interfejsu
		public override int Id
		{
			get;
			set;
		}

		/// <summary>
		/// Set only by the constructor or the Kontrahent setter. A value of 0 means no linked
		/// contractor, and then the getter makes no lookup.
		/// </summary>
		public int Kontrahent_Id { get; private set; }
		IKontrahentERP kontrahent;
		public IKontrahentERP Kontrahent
		{
			get
			{
				// Loads the contractor on first read and caches it. If the lookup fails, the
				// getter returns null and caches nothing, so the next read queries again. The
				// message from the lookup is dropped.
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
				// Keeps the id in step with the object: assigning null resets Kontrahent_Id to 0.
				Kontrahent_Id = value == null ? 0 : value.Id;
			}
		}

		public int AdresH_Id { get; private set; }
		IAdresHistoriaERP adresH;
		public IAdresHistoriaERP AdresH
		{
			get
			{
				// Uses the same lazy lookup as Kontrahent, through Baza.AdresyHistoria. A failed
				// lookup returns null and is retried on the next read.
				if (adresH == null && AdresH_Id != 0)
				{
					string _komunikat; IAdresHistoriaERP _adresH;
					if (Baza.AdresyHistoria.PobierzAdresHistoria(out _adresH, out _komunikat, AdresH_Id))
					{
						adresH = _adresH;
						return adresH;
					}
					else
						return null;
				}
				else
					return adresH;
			}
			set
			{
				adresH = value;
				AdresH_Id = value == null ? 0 : value.Id;
			}
		}
		#endregion

		#region Konstruktor
		public AdresDostawy_KontrahentGT(IBazaERP erp, int _Kontahent_Id, int _AdresH_Id)
			: base(erp)
		{
			Kontrahent_Id = _Kontahent_Id;
			AdresH_Id = _AdresH_Id;
		}
		#endregion

		#region Metody statyczne
		public static IAdresDostawy_KontrahentERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
		{
			// The link ids must go through the constructor because their setters are private. Id
			// is assigned afterwards by the initializer.
			return new AdresDostawy_KontrahentGT(bazaSubiekta, r["adk_IdKhnt"].NaInt2(), r["adk_IdAdresuHist"].NaInt2())
			{
				Id = r["adk_Id"].NaInt2(),
			};
		}
		#endregion
	}
}
