/*
 * Fills the summary panel of the employee work-time report and supplies the footer totals of its
 * grids. OdswiezPodsumowanie loads production entries and breaks for the selected employee or
 * employee group and period. It sums their durations in seconds into labels, then computes the
 * scheduled working time of the matching employees and the share of normed time in it. The grid
 * handlers answer custom summaries only at the Finalize step, returning totals held in the class's
 * sum_ fields, so those fields must be filled before the grids recompute. OdswiezPodsumowanie also
 * reads two of them, sum_czasA_normy and sum_czasA_normy2.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adWspolne;
using adKontrolki.GridScheme;
using DevExpress.XtraScheduler;
using adBazaProdukcja;
using Produkcja.Interfejs.Kierownictwo.Raporty;
using DevExpress.Utils.Menu;
using adKontrolki;
using adBazaProdukcja.Encje;
using tordeTo;
using Encje = adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
	public partial class R_ZestawienieCzasuPracyPracownika : UserControl
	{
		/// <summary>
		/// f_pracownik.WybranaOpcja holds either an Encje.Pracownik or an int option. A Pracownik
		/// is passed as the entity (or its Id) with option 0, an int is passed as the option with
		/// no employee, and an empty selection gives null and 0. The labels change only when the
		/// production load, the break load and the employee load all succeed; otherwise they keep
		/// their previous text.
		/// </summary>
		public void OdswiezPodsumowanie()
		{
			Encje.Przerwa[] przerwy = null;

			Encje.Produkcja[] pozycje_prod;
			if (Encje.Produkcja.Wczytaj_WgPracownikaKontrahentZPzOkresu(out pozycje_prod, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
				f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && !(f_pracownik.WybranaOpcja.Wartosc is int) ? (Encje.Pracownik)f_pracownik.WybranaOpcja.Wartosc : null,
				f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && f_pracownik.WybranaOpcja.Wartosc is int ? (int)f_pracownik.WybranaOpcja.Wartosc : 0, null, f_okres, buffor))
			{
				if (Encje.Przerwa.Wczytaj_WgIdPracownikaDataOdDo(out przerwy, Program.BazaProdukcji, Program.BazaMagazyn,
				Program.BazaKadry, f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && !(f_pracownik.WybranaOpcja.Wartosc is int) ? (int?)((Encje.Pracownik)f_pracownik.WybranaOpcja.Wartosc).Id : null,
				f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && f_pracownik.WybranaOpcja.Wartosc is int ? (int)f_pracownik.WybranaOpcja.Wartosc : 0, f_okres, buffor))
				{
					// Seconds of non-piecework entries that have a production norm, summed over
					// every time block of each entry; blocks 8:00–10:00 and 11:00–11:30 give 7200
					// + 1800 = 9000.
					int P_nor = (int)pozycje_prod.Where(p => !p.Przydzial.Akordowy && p.Przydzial.NormaProdukcji != null).Sum(p => p.Przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds));
					// Piecework time is not recomputed from blocks here but taken from
					// sum_czasA_normy, the value the piecework-normed grid shows as its norm time.
					// P_nnorA below likewise uses sum_czasA_normy2, so both depend on those fields
					// being filled first.
					int P_norA = (int)sum_czasA_normy;
					// Same block sum as P_nor, but for non-piecework entries without a norm.
					int P_nnor = (int)pozycje_prod.Where(p => !p.Przydzial.Akordowy && p.Przydzial.NormaProdukcji == null).Sum(p => p.Przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds));
					int P_nnorA = (int)sum_czasA_normy2;

					// Total length of all loaded breaks in seconds.
					int POS = (int)przerwy.Sum(p => (p.DataDo - p.DataOd).TotalSeconds);

					f_pod_nor.Text = new TimeSpan(0, 0, 0, P_nor).HHmmss();
					f_pod_norA.Text = new TimeSpan(0, 0, 0, P_norA).HHmmss();
					f_pod_nnor.Text = new TimeSpan(0, 0, 0, P_nnor).HHmmss();
					f_pod_nnorA.Text = new TimeSpan(0, 0, 0, P_nnorA).HHmmss();
					f_pod_pos.Text = new TimeSpan(0, 0, 0, POS).HHmmss();
					// The overall total adds all five parts, breaks included, so it is not pure
					// production time.
					f_pod_sum.Text = new TimeSpan(0, 0, 0, P_nor + P_norA + P_nnor + P_nnorA + POS).HHmmss();

					// Scheduled time in minutes, accumulated over every matching employee and
					// every day of the period.
					int ZakladanyCzas = 0;
					// Subtracted from each working day's minutes, so it is treated as a count of
					// minutes.
					int ZmniejszenieWymiaru = Ustawienia.Handler.ParametryKadr.ZmniejszenieWymiaruGodzin;
					int? id_pracownika = f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && !(f_pracownik.WybranaOpcja.Wartosc is int) ? (int?)((Encje.Pracownik)f_pracownik.WybranaOpcja.Wartosc).Id : null;
					int opcja = f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null && f_pracownik.WybranaOpcja.Wartosc is int ? (int)f_pracownik.WybranaOpcja.Wartosc : 0;

					Encje.Pracownik[] pracownicy;
					if (Encje.Pracownik.Wczytaj_Wszystkie(out pracownicy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor))
					{
						// An employee counts when it is the selected one. With no employee
						// selected, option 0 takes everyone, 1 only active ones and 2 only
						// inactive ones.
						foreach (Encje.Pracownik pracownik in pracownicy)
							if (id_pracownika == pracownik.Id || (id_pracownika == null && opcja == 0) || (id_pracownika == null && opcja == 1 && pracownik.Aktywny) || (id_pracownika == null && opcja == 2 && !pracownik.Aktywny))
							{
								DateTime dataP, dataK;
								if (f_okres.ZakresDat(out dataP, out dataK))
								{
									// Walks each day from dataP to dataK inclusive. If ZakresDat
									// fails, this employee adds nothing.
									for (DateTime dzien = dataP; dzien <= dataK; dzien = dzien.AddDays(1))
									{
										bool pracuje;
										DateTime godzOd, godzDo;
										// A day adds time only when the schedule loads and says
										// the employee works. It adds max(0, minutes − reduction):
										// 8:00–16:00 with a reduction of 30 adds 480 − 30 = 450,
										// and a shift shorter than the reduction adds 0.
										if (pracownik.PobierzGodzinyPracy(out pracuje, out godzOd, out godzDo, dzien.Date))
											if (pracuje)
												ZakladanyCzas += Math.Max(0, (int)(godzDo - godzOd).TotalMinutes - ZmniejszenieWymiaru);
									}
								}
							}
						// ZakladanyCzas is in minutes, so it goes into the minutes argument of
						// TimeSpan.
						f_pod_sumWymiar.Text = new TimeSpan(0, ZakladanyCzas, 0).HHmmss();
						// Normed time (P_nor + P_norA, in seconds) over scheduled time converted
						// to seconds. For example, 24300 s against 450 min (27000 s) shows 90.00%.
						// A zero or negative schedule makes the divisor 1 instead of dividing by
						// zero.
						f_pod_sumCNpWymiar.Text = string.Format("{0:0.00%}", (decimal)(P_nor + P_norA) / (ZakladanyCzas <= 0 ? 1 : (decimal)ZakladanyCzas * 60));

						// Reached only after the employees load, and given the same employee and
						// option filter as the scheduled-time loop.
						OdswiezWyjatkiPracy(pracownicy, id_pracownika, opcja);
					}
				}
			}
		}

		private void f_pracownicy_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void f_dataOd_ValueChanged(object sender, EventArgs e)
		{

		}

		private void f_dataDo_ValueChanged(object sender, EventArgs e)
		{

		}


		/// <summary>
		/// Grid footer cells ignore rows and show class totals: at the Finalize step each known
		/// column name gets its matching sum_ field, with time fields formatted by HHmmss. Other
		/// steps and columns are left untouched.
		/// </summary>
		private void f_normowane_view_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
		{
			//refreshujace podsumowania
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Wynik normy")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_wynik_normy;
			}
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Czas trwania")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_czas_pracy.HHmmss();
			}
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Czas wg. normy")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_czas_normy.HHmmss();
			}
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Suma godzin na premię")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_czas_premia.HHmmss();
			}

		}

		/// <summary>
		/// Same mapping as the normed grid, but reading the second set of fields whose names end in
		/// 2.
		/// </summary>
		private void f_nienormowane_view_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
		{
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Wynik normy")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_wynik_normy2;
			}
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Czas trwania")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_czas_pracy2.HHmmss();
			}
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Czas wg. normy")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_czas_normy2.HHmmss();
			}
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Suma godzin na premię")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_czas_premia2.HHmmss();
			}

		}

		/// <summary>
		/// Piecework normed grid: the same column names are mapped to the sum_…A_ fields.
		/// </summary>
		private void f_normowaneAkordowe_view_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
		{
			//refreshujace podsumowania
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Wynik normy")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_wynikA_normy;
			}
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Czas wg. normy")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_czasA_normy.HHmmss();
			}
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Czas trwania")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_czasA_pracy.HHmmss();
			}
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Czas wg. normy")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_czasA_normy.HHmmss();
			}
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Suma godzin na premię")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_czasA_premia.HHmmss();
			}

		}

		/// <summary>
		/// Piecework grid without a norm: uses the sum_…A_…2 fields.
		/// </summary>
		private void f_nienormowaneAkordowe_view_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
		{
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Wynik normy")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_wynikA_normy2;
			}
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Czas wg. normy")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_czasA_normy2.HHmmss();
			}
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Czas trwania")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_czasA_pracy2.HHmmss();
			}
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Czas wg. normy")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_czasA_normy2.HHmmss();
			}
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Suma godzin na premię")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_czasA_premia2.HHmmss();
			}

		}

		/// <summary>
		/// The breaks grid footer shows sum_przestoje as its duration total.
		/// </summary>
		private void f_postoje_view_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
		{
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Czas trwania")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_przestoje.HHmmss();
			}
		}

		/// <summary>
		/// The overview grid's total break column shows the same sum_przestoje value as the breaks
		/// grid, so the two always match.
		/// </summary>
		private void f_zestawienie_view_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
		{
			//refreshujace podsumowania
			if ((e.Item as DevExpress.XtraGrid.GridSummaryItem).FieldName == "Łączny czas postoju")
			{
				if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
					e.TotalValue = sum_przestoje.HHmmss();
			}
		}
	}
}
