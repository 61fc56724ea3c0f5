/*
 * Wraps one cht_ row that links a product to a product feature. EncjaZRow passes cht_IdTowar and
 * cht_IdCecha to the constructor and then sets Id. The Towar and CechaTowaru properties load their
 * objects through Baza on first read and cache them. IdCechy and Nazwa expose the feature id and
 * the feature name directly.
 */
using System.Data;
using System.Runtime.InteropServices;
using adWspolne;
using tordeTo.Encje;
using tordeTo;


namespace soldeRio.Encje
{
	[ComVisible(false)]
	public class Cecha_TowarGT : EncjaBazowy, ICecha_TowarERP
	{
		#region Właściwości interfejsu

		public override int Id
		{
			get;
			set;
		}

		/// <summary>
		/// Set only by the constructor or the Towar setter. A value of 0 means no linked product
		/// and no lookup.
		/// </summary>
		public int Towar_Id { get; private set; }
		ITowarERP towar;
		public ITowarERP Towar
		{
			get
			{
				// Queries Baza.Towary once and caches a success. A failure returns null uncached,
				// so the next read retries.
				if (towar == null && Towar_Id != 0)
				{
					string _komunikat; ITowarERP _towar;
					if (Baza.Towary.PobierzTowar(out _towar, out _komunikat, Towar_Id))
					{
						towar = _towar;
						return towar;
					}
					else
						return null;
				}
				else
					return towar;
			}
			set
			{
				towar = value;
				Towar_Id = value == null ? 0 : value.Id;
			}
		}

		public int CechaTowaru_Id { get; private set; }
		ICechaTowaruERP cechaTowaru;
		public ICechaTowaruERP CechaTowaru
		{
			get
			{
				// Uses the same lazy pattern, through Baza.CechyTowaru and keyed by
				// CechaTowaru_Id.
				if (cechaTowaru == null && CechaTowaru_Id != 0)
				{
					string _komunikat; ICechaTowaruERP _cechaTowaru;
					if (Baza.CechyTowaru.PobierzCecheTowaru(out _cechaTowaru, out _komunikat, CechaTowaru_Id))
					{
						cechaTowaru = _cechaTowaru;
						return cechaTowaru;
					}
					else
						return null;
				}
				else
					return cechaTowaru;
			}
			set
			{
				cechaTowaru = value;
				// Assigning null resets CechaTowaru_Id to 0, which disables later lookups.
				CechaTowaru_Id = value == null ? 0 : value.Id;
			}
		}
		#endregion

		/// <summary>
		/// Returns the same value as CechaTowaru_Id and never triggers a lookup.
		/// </summary>
		public int IdCechy { get { return CechaTowaru_Id; } }
		/// <summary>
		/// Reading this may trigger the CechaTowaru lookup. When the feature cannot be resolved, it
		/// returns an empty string rather than null.
		/// </summary>
		public string Nazwa { get { return CechaTowaru == null ? "" : CechaTowaru.Nazwa; } }

		#region Konstruktor
		public Cecha_TowarGT(IBazaERP erp, int _Towar_Id, int _Cecha_Id)
			: base(erp)
		{
			Towar_Id = _Towar_Id;
			CechaTowaru_Id = _Cecha_Id;
		}
		#endregion

		#region Metody statyczne
		public static ICecha_TowarERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
		{
			// cht_IdCecha becomes CechaTowaru_Id through the constructor's second id argument.
			return new Cecha_TowarGT(bazaSubiekta, r["cht_IdTowar"].NaInt2(), r["cht_IdCecha"].NaInt2())
			{
				Id = r["cht_Id"].NaInt2(),
			};
		}
		#endregion
	}
}
