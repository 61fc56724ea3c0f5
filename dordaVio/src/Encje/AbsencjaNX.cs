/*
 * Maps one row of absence data (columns prefixed ecpa_) into an entity and resolves its two linked
 * records, the EcpZapis entry and the OpisAbsencji description, lazily through the managers
 * reachable via Baza. The constructor stores only the two foreign-key ids. Each related object is
 * fetched on first property access and kept in a private field. EncjaZRow is the factory that
 * fills every scalar property from the DataRow.
 */
using tordeTo.Encje;
using adWspolne;
using System.Data;

namespace dordaVio.Encje
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class AbsencjaNX : EncjaBazowy, IAbsencjaERP
	{
		/// <summary>
		/// Cache for the linked entry; stays null until a lookup succeeds or a value is assigned.
		/// </summary>
		private IEcpZapisERP ecpZapis;
		private IOpisAbsencjiERP opisAbsencji;

		public override int Id { get; set; }

		public int EcpZapis_Id { get; private set; }
		public IEcpZapisERP EcpZapis
		{
			get
			{
				// An id of 0 means no link, so no query is made and null comes back. A failed
				// lookup returns null without caching, so the next read queries the database
				// again.
				if (this.ecpZapis == null && this.EcpZapis_Id != 0)
				{
					string err;
					IEcpZapisERP ecp;
					if (Baza.EcpZapisy.PobierzEcpZapis(out ecp, out err, this.EcpZapis_Id))
					{
						this.ecpZapis = ecp;
						return this.ecpZapis;
					}
					else
						return null;
				}
				else
					return this.ecpZapis;
			}
			set
			{
				this.ecpZapis = value;
				// Keeps the id in step with the assigned object, so the id-based lazy load and the
				// cached object agree; assigning null resets the id to 0, which disables loading.
				this.EcpZapis_Id = (value == null ? 0 : value.Id);
			}
		}

		public RodzajAbsencjiERP RodzajAbsencji { get; set; }
		public string KodPrzerwy { get; set; }
		public string KodChoroby { get; set; }
		public string NrZwolnienia { get; set; }
		public string NrChoroby { get; set; }
		public int Procent { get; set; }
		public bool Wypadek { get; set; }
		public bool UrlopNaZadanie { get; set; }
		public int MiesSkladStale { get; set; }
		public int MiesSkladZmienne { get; set; }

		public int OpisAbsencji_Id { get; private set; }
		public IOpisAbsencjiERP OpisAbsencji
		{
			get
			{
				// Same lazy rule as EcpZapis: query only when the cache is empty and the id is
				// non-zero, and cache only on success.
				if (this.opisAbsencji == null && this.OpisAbsencji_Id != 0)
				{
					string err;
					IOpisAbsencjiERP oda;
					if (Baza.OpisyAbsencji.PobierzOpisAbsencji(out oda, out err, this.OpisAbsencji_Id))
					{
						this.opisAbsencji = oda;
						return this.opisAbsencji;
					}
					else
						return null;
				}
				else
					return this.opisAbsencji;
			}
			set
			{
				this.opisAbsencji = value;
				this.OpisAbsencji_Id = (value == null ? 0 : value.Id);
			}
		}

		public decimal WspolczynnikWaloryzacji { get; set; }
		public bool Pierwotnie3xx { get; set; }
		public decimal PodstawaUrlWych { get; set; }

		public AbsencjaNX(tordeTo.IBazaERP erp, int _EcpZapis_Id, int _OpisAbsencji_Id) : base(erp)
		{
			this.EcpZapis_Id = _EcpZapis_Id;
			this.OpisAbsencji_Id = _OpisAbsencji_Id;
		}

		public static IAbsencjaERP EncjaZRow(DataRow r, tordeTo.IBazaERP bazaSubiekta)
		{
			// The two foreign keys go through the constructor because their setters are private;
			// everything else is set in the object initializer. ecpa_Rodzaj is cast straight to
			// the enum with no range check.
			return new AbsencjaNX(bazaSubiekta, r["ecpa_IdZapis"].NaInt(), r["ecpa_OpisAbsencji"].NaInt())
				{
					Id = r["ecpa_Id"].NaInt(),
					RodzajAbsencji = (RodzajAbsencjiERP)r["ecpa_Rodzaj"].NaInt(),
					KodPrzerwy = r["ecpa_KodPrzerwy"].NaString(),
					KodChoroby = r["ecpa_KodChoroby"].NaString(),
					NrZwolnienia = r["ecpa_NrZwolnienia"].NaString(),
					NrChoroby = r["ecpa_NrChoroby"].NaString(),
					Procent = r["ecpa_Procent"].NaInt(),
					Wypadek = r["ecpa_Wypadek"].NaBoolean(),
					UrlopNaZadanie = r["ecpa_UrlopNaZadanie"].NaBoolean(),
					MiesSkladStale = r["ecpa_MiesSkladStale"].NaInt(),
					MiesSkladZmienne = r["ecpa_MiesSkladZmienne"].NaInt(),
					WspolczynnikWaloryzacji = r["ecpa_WspolczynnikWaloryzacji"].NaDecimal(),
					Pierwotnie3xx = r["ecpa_Pierwotnie3xx"].NaBoolean(),
					PodstawaUrlWych = r["ecpa_PodstawaUrlWych"].NaDecimal()
				};
		}
	}
}
