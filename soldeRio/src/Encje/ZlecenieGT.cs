/*
 * Represents an order read from a DataRow whose zlpz_ columns fill its properties. The contractor
 * is kept only as an id and is fetched lazily through the database object given to the base class,
 * then cached; setting the contractor keeps that id in step.
 */
using System;
using System.Runtime.InteropServices;
using tordeTo.Encje;
using tordeTo;
using adWspolne;
using System.Data;

namespace soldeRio.Encje
{
	[ComVisible(false)]
	public class ZlecenieGT : EncjaBazowy, IZlecenieERP
	{
		IKontrahentERP kontrahent = null;
		public override int Id { get; set; }
		public string NumerZlecenia { get; set; }
		public DateTime? DataRejestracjiZlecenia { get; set; }
		public DateTime? DataPlanowanegoRozpoczeciaZlecenia { get; set; }
		public DateTime? DataPlanowanegoZakonczeniaZlecenia { get; set; }
		public DateTime? DataRzeczywistegoRozpoczeciaZlecenia { get; set; }
		public DateTime? DataRzeczywistegoZakonczeniaZlecenia { get; set; }
		public DateTime? TerminWykonania { get; set; }
		public int Kontrahent_Id { get; private set; }
		public IKontrahentERP Kontrahent 
		{ 
			get 
			{
				// Fetched only when nothing is cached and the id is nonzero. A failed lookup
				// returns null without caching anything, so the next read tries again, and the
				// message is dropped.
				if (kontrahent == null && Kontrahent_Id != 0)
				{
					String komunikat;
					IKontrahentERP pobrany;
					if (Baza.Kontrahenci.PobierzKontrahenta(out pobrany, out komunikat, Kontrahent_Id))
					{
						kontrahent = pobrany;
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
				// Assigning null resets the id to 0, which turns off later lazy loading.
				Kontrahent_Id = value == null ? 0 : value.Id;
			}
		}
		public string Nazwa { get; set; }
		public string Opis { get; set; }
		public string Analityka { get; set; }
		public StatusZleceniaERP StatusZlecenia { get; set; }

		public ZlecenieGT(IBazaERP erp, int _Kontrahent_Id)
			: base(erp)
		{
			// Only the id is kept here; the object is loaded on the first read of Kontrahent.
			Kontrahent_Id = _Kontrahent_Id;
		}

		public static IZlecenieERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
		{
			// The contractor id goes through the constructor because its setter is private. The
			// status integer is cast straight to StatusZleceniaERP, so stored numbers must match
			// the enum values.
			return new ZlecenieGT(bazaSubiekta, r["zlpz_IdKontrahenta"].NaInt2())
			{
				Id = r["zlpz_Id"].NaInt2(),
				NumerZlecenia = r["zlpz_NumerZlecenia"].NaString2(),
				DataRejestracjiZlecenia = r["zlpz_DataRejestracjiZlecenia"].NaDateN2(),
				DataPlanowanegoRozpoczeciaZlecenia = r["zlpz_DataPlanowanegoRozpoczeciaZlecenia"].NaDateN2(),
				DataPlanowanegoZakonczeniaZlecenia = r["zlpz_DataPlanowanegoZakonczeniaZlecenia"].NaDateN2(),
				DataRzeczywistegoRozpoczeciaZlecenia = r["zlpz_DataRzeczywistegoRozpoczeciaZlecenia"].NaDateN2(),
				DataRzeczywistegoZakonczeniaZlecenia = r["zlpz_DataRzeczywistegoZakonczeniaZlecenia"].NaDateN2(),
				TerminWykonania = r["zlpz_TerminWykonania"].NaDateN2(),
				Nazwa = r["zlpz_Nazwa"].NaString2(),
				Opis = r["zlpz_Opis"].NaString2(),
				Analityka = r["zlpz_Analityka"].NaString2(),
				StatusZlecenia = (StatusZleceniaERP)r["zlpz_StatusZlecenia"].NaInt2()
			};
		}
	}
}
