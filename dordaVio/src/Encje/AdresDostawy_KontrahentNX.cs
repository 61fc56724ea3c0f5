/*
 * Links a Kontrahent to one address history record, mapping an adk_ row into an entity that holds
 * both ids. It loads the Kontrahent and the address history record on demand through Baza. Each
 * getter queries only when its cache is empty and its id is non-zero, and keeps the result only
 * when the lookup succeeds.
 */
using tordeTo.Encje;
using adWspolne;
using System.Data;

namespace dordaVio.Encje
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class AdresDostawy_KontrahentNX : EncjaBazowy, IAdresDostawy_KontrahentERP
	{
		private IKontrahentERP kontrahent;
		private IAdresHistoriaERP adresH;

		public override int Id { get; set; }

		public int Kontrahent_Id { get; private set; }
		public IKontrahentERP Kontrahent
		{
			get
			{
				// A failed lookup returns null and leaves the cache empty, so the next read tries
				// the database again.
				if (this.kontrahent == null && this.Kontrahent_Id != 0)
				{
					string err;
					IKontrahentERP k;
					if (Baza.Kontrahenci.PobierzKontrahenta(out k, out err, this.Kontrahent_Id))
					{
						this.kontrahent = k;
						return this.kontrahent;
					}
					else
						return null;
				}
				else
					return this.kontrahent;
			}
			set
			{
				this.kontrahent = value;
				// Setting a related object also rewrites its id; null sets the id to 0, which
				// stops any later lazy load.
				this.Kontrahent_Id = (value == null ? 0 : value.Id);
			}
		}

		public int AdresH_Id { get; private set; }
		public IAdresHistoriaERP AdresH
		{
			get
			{
				if (this.adresH == null && this.AdresH_Id != 0)
				{
					string err;
					IAdresHistoriaERP ah;
					if (Baza.AdresyHistoria.PobierzAdresHistoria(out ah, out err, this.AdresH_Id))
					{
						this.adresH = ah;
						return this.adresH;
					}
					else
						return null;
				}
				else
					return this.adresH;
			}
			set
			{
				this.adresH = value;
				this.AdresH_Id = (value == null ? 0 : value.Id);
			}
		}

		public AdresDostawy_KontrahentNX(tordeTo.IBazaERP erp, int _Kontahent_Id, int _AdresH_Id) : base(erp)
		{
			this.Kontrahent_Id = _Kontahent_Id;
			this.AdresH_Id = _AdresH_Id;
		}

		public static IAdresDostawy_KontrahentERP EncjaZRow(DataRow r, tordeTo.IBazaERP bazaSubiekta)
		{
			return new AdresDostawy_KontrahentNX(bazaSubiekta, r["adk_IdKhnt"].NaInt(), r["adk_IdAdresuHist"].NaInt())
				{
					Id = r["adk_Id"].NaInt()
				};
		}
	}
}
