/*
 * Builds a report of production results for the employee selection and date range chosen in two
 * filters, and shows them in DevExpress grids. The constructor creates a cache over the three
 * databases, fills the employee filter and defaults the period to the last half-year before
 * loading. ZaladujTabele clears that cache, shows a wait form and calls the section refresh
 * methods in a fixed order. OdswiezNormowane loads results, keeps non-piecework ones from
 * production-profile areas, and fills a detail grid and a per-area grid. It also stores its
 * overall totals in fields instead of returning them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adKontrolki.GridScheme;
using adWspolne;
using Produkcja.Interfejs.Kontrolki;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
	public partial class R_ZestawienieCPP : UserControl
	{
		/// <summary>
		/// Cache built from the production, warehouse and HR database handles. ZaladujTabele clears
		/// it at the start of each load, and OdswiezNormowane fills it with assignments and order
		/// items.
		/// </summary>
		private _Buffor buffor;
		/// <summary>
		/// The four unsuffixed totals are set by OdswiezNormowane. They hold the norm result in
		/// percent, the summed work time, the summed norm time and their difference, all in the
		/// same units that are passed to HHmmss.
		/// </summary>
		private decimal sum_wynik_normy;
		private decimal sum_czas_pracy;
		private decimal sum_czas_normy;
		private decimal sum_czas_premia;
		private decimal sum_wynik_normy2;
		private decimal sum_czas_pracy2;
		private decimal sum_czas_normy2;
		private decimal sum_czas_premia2;
		private decimal sum_wynik_normyN;
		private decimal sum_czas_pracyN;
		private decimal sum_czas_normyN;
		private decimal sum_czas_premiaN;
		private decimal sum_przestoje;

		private System.Windows.Forms.Panel f_panel;
		private System.Windows.Forms.TableLayoutPanel f_tab;
		private DevExpress.XtraGrid.GridControl f_zestawienie;
		private DevExpress.XtraGrid.Views.Grid.GridView f_zestawienie_view;
		private DevExpress.XtraGrid.GridControl f_postoje;
		private DevExpress.XtraGrid.Views.Grid.GridView f_postoje_view;
		private DevExpress.XtraGrid.GridControl f_nienormowane;
		private DevExpress.XtraGrid.Views.Grid.GridView f_nienormowane_view;
		private DevExpress.XtraGrid.GridControl f_normowane;
		private DevExpress.XtraGrid.Views.Grid.GridView f_normowane_view;
		private DevExpress.XtraEditors.GroupControl groupControl4;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label f_pod_sum;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label f_pod_pos;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label f_pod_nnor;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label f_pod_nor;
		private System.Windows.Forms.Label label4;
		private adButton f_excel;
		private adKontrolki.adGrupa groupControl3;
		private adKontrolki.adGrupa groupControl2;
		private adKontrolki.adGrupa groupControl1;
		private adKontrolki.adGrupa groupControl8;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private adFiltr f_pracownik;
		private adFiltrDaty f_okres;
		private adLabel adLabel1;
		private adKontrolki.adGrupa adGrupa3;
		private DevExpress.XtraGrid.GridControl f_zestawienie2;
		private DevExpress.XtraGrid.Views.Grid.GridView f_zestawienie2_view;
		private System.Windows.Forms.Label f_pod_sumWymiar;
		private System.Windows.Forms.Label label1;
		private adKontrolki.adGrupa adGrupa4;
		private DevExpress.XtraGrid.GridControl f_wyjatki;
		private DevExpress.XtraGrid.Views.Grid.GridView f_wyjatki_view;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label f_pod_nauka;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label f_pod_sumNominalny;
		private adKontrolki.adGrupa adGrupa1;
		private DevExpress.XtraGrid.GridControl f_wNauce;
		private DevExpress.XtraGrid.Views.Grid.GridView f_wNauce_view;
		private adKontrolki.adGrupa adGrupa2;
		private DevExpress.XtraGrid.GridControl f_obszary;
		private DevExpress.XtraGrid.Views.Grid.GridView f_obszaryView;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Order matters here. The buffer must exist before the filter is loaded because
		/// ZaladujFiltrPracownikow receives it. OpcjaDomyslna captures the half-year choice as the
		/// period's default. Every group starts collapsed, and ZaladujTabele then expands two of
		/// them.
		/// </summary>
		public R_ZestawienieCPP()
		{
			InitializeComponent();
			buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
			
			Inne.ZaladujFiltrPracownikow(f_pracownik, -1, buffor);
			f_okres.Visible=true;
			f_okres.UstawWartosc(adFiltrDaty.adRodzajDaty.OstatniePolrocze);
			f_okres.OpcjaDomyslna = f_okres.WybranaOpcja;
			groupControl8.Zwiniety = true;
			adGrupa2.Zwiniety = true;
			groupControl1.Zwiniety = true;
			adGrupa1.Zwiniety = true;
			groupControl2.Zwiniety = true;
			groupControl3.Zwiniety = true;
			adGrupa3.Zwiniety = true;
			adGrupa4.Zwiniety = true;
			ZaladujTabele();
		}

		private void f_panel_Resize(object sender, EventArgs e)
		{
			Ustaw();
		}

		/// <summary>
		/// Keeps the table at least 900 pixels tall and 18 pixels narrower than the panel. For
		/// example, a 1000×800 panel gives a 1000×782 table, while a 600×800 panel still gives a
		/// 900×782 table.
		/// </summary>
		private void Ustaw()
		{
			if (f_panel.Height > 900)
			{
				f_tab.Height = f_panel.Height;
				f_tab.Width = f_panel.Width - 18;
			}
			else
			{
				f_tab.Height = 900;
				f_tab.Width = f_panel.Width - 18;
			}
			f_panel.Refresh();
		}

		/// <summary>
		/// Handler for the control's own resize; it performs the same layout step as the panel
		/// resize handler.
		/// </summary>
		public void R_ZestawienieCzasuPracyPracownika_Resize(object sender, EventArgs e)
		{
			Ustaw();
		}

		public void ZaladujTabele()
		{
			// Stops only when an option is selected but carries no value. With no selection at all
			// (WybranaOpcja null), loading continues and the loader receives no employee id and 0.
			if (f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc == null) return;

			buffor.WyczyscBufory(false, false);

			#region otwarcie okienka

			// Any failure while showing the wait form is swallowed, so the report still loads
			// without it.
			try
			{
				// Closes a wait form that is already visible so that a new one can be shown.
				// Errors from this step are ignored.
				try
				{
					if(DevExpress.XtraSplashScreen.SplashScreenManager.Default!=null)
						if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
							DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
				}
				catch { }

				Type T = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
				DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, T, false, false);
				DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
				DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Wczytywanie");
			}
			catch { }

			#endregion

			// Sections are refreshed one after another on the calling thread. OdswiezPodsumowanie
			// runs last, after every other section has been refreshed.
			OdswiezNormowane();
			OdswiezNieNormowane();
			OdswiezNauka();
			OdswiezPostoje();
			OdswiezCzasyPostojow();
			OdswiezPodsumowanie();
			
			// After loading, only groupControl8 and adGrupa2 are expanded; every other group is
			// collapsed again.
			groupControl8.Zwiniety = false;
			adGrupa2.Zwiniety = false;
			groupControl1.Zwiniety = true;
			adGrupa1.Zwiniety = true;
			groupControl2.Zwiniety = true;
			groupControl3.Zwiniety = true;
			adGrupa3.Zwiniety = true;
			adGrupa4.Zwiniety = true;
			try
			{
				if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
					if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
						DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
			}
			catch { }
		}

		/// <summary>
		/// Builds two tables: one row per counted production result, and one row per area with
		/// summed times. Both are rebound to their grids only when both loads succeed; otherwise
		/// the grids and the totals keep their previous contents.
		/// </summary>
		public void OdswiezNormowane()
		{
			#region kolumny

			// Column positions matter, because the view code below addresses columns by index (0
			// is the hidden entity, 10 is the percent). Inserting a column shifts all of those
			// indexes.
			DataTable tab = new DataTable();
			tab.Columns.Add("_Produkcja", typeof(adBazaProdukcja.Encje.Produkcja));
			tab.Columns.Add("FW", typeof(string));
			tab.Columns.Add("Data rozpoczęcia", typeof(DateTime));
			tab.Columns.Add("Data zakończenia", typeof(DateTime));
			tab.Columns.Add("Zlecenie", typeof(string));
			tab.Columns.Add("Przydział", typeof(string));
			tab.Columns.Add("Ilość zlecona", typeof(decimal));
			tab.Columns.Add("Czas trwania", typeof(string));
			tab.Columns.Add("Ilość wykonana", typeof(decimal));
			tab.Columns.Add("Czas wg. normy", typeof(string));
			tab.Columns.Add("Wynik normy", typeof(decimal));
			tab.Columns.Add("Suma godzin na premię", typeof(string));
			tab.Columns.Add("Uwagi pracownika", typeof(string));
			tab.Columns.Add("Obszary", typeof(string));

			// Per-area summary. Column 0 holds the area id and is hidden in the grid.
			DataTable tabOb = new DataTable();
			tabOb.Columns.Add("_Obszar", typeof(int));
			tabOb.Columns.Add("Obszar", typeof(string));
			tabOb.Columns.Add("Łączny czas trwania", typeof(string));
			tabOb.Columns.Add("Łączny czas wg. normy", typeof(string));
			tabOb.Columns.Add("Wynik normy", typeof(decimal));
			tabOb.Columns.Add("Suma godzin na premię", typeof(string));
			#endregion

			var BP = Program.BazaProdukcji;
			var BM = Program.BazaMagazyn;
			var BK = Program.BazaKadry;
			adBazaProdukcja.Encje.Produkcja[] pro = null;
			Tuple<int, string>[] obszary;
			// When the selected value is a Pracownik, its Id is passed and the int argument is 0.
			// When the value is an int, the id is null and that int is passed. With nothing
			// selected, both are empty.
			if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgIdPracownikaDataFinalizacji(ref pro, BP, BM, BK,
				(f_pracownik.WybranaOpcja!= null &&
				f_pracownik.WybranaOpcja.Wartosc != null &&
				!(f_pracownik.WybranaOpcja.Wartosc is int))
				?
				((Pracownik)f_pracownik.WybranaOpcja.Wartosc).Id
				:
				new int?(),
				f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null &&
				f_pracownik.WybranaOpcja.Wartosc is int
				?
				(int)f_pracownik.WybranaOpcja.Wartosc
				:
				0, f_okres,buffor)
				&&
				PracownikObszar.WczytajWszystkieObszary(out obszary, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
			{
				// Preloads assignments and order items for every loaded result, keyed by
				// IdPrzydzial in both calls, before the loop reads e.Przydzial and its
				// PozycjaZlecenia.
				buffor.ZaladujPrzydzialy(pro.Select(n => n.IdPrzydzial).ToArray());
				buffor.ZaladujPozycjaZlecenia(pro.Select(n => n.IdPrzydzial).ToArray());
				// Sorting by finalization date sets the order of rows in the detail grid.
				pro = pro.OrderBy(n => n.DataFinalizacji).ToArray();

				#region dodanie danych
				decimal wynik = 0, wynik2 = 0;
				int i = 0;
				List<Tuple2<int, string, decimal, decimal>> o = new List<Tuple2<int, string, decimal, decimal>>();
				// Only results whose assignment area has the Produkcja profile are considered.
				adBazaProdukcja.Encje.Produkcja[] pro2 = pro.Where(n => n.Przydzial.IdObszar.NaDrodze().Profil == ProfilObszaruWPrzydziale.Produkcja).ToArray();
				foreach (adBazaProdukcja.Encje.Produkcja e in pro2)
				{
					// Piecework assignments are left out entirely: they add no row, no time to any
					// total or area, and do not count toward i.
					if (e.Przydzial.Akordowy) continue;

					// Work time is summed over the assignment's blocks. Norm time is computed for
					// good plus damaged quantity, at the configured norm resolution and with the
					// machine state at start.
					decimal _sczasWn = (decimal)e.Przydzial.Bloczki.Sum(n => n.IloscCzasu().Alias0NaNAI());
					decimal _sczasNr = (decimal)e.Przydzial.CzasSekundyWgNormy(e.Ilosc + e.IloscUszkodzonych, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, e.Przydzial.StanMaszynyPrzyStarcie);
					wynik += _sczasWn;
					wynik2 += _sczasNr;



					// The start date is the earliest block's Data_Od, or the finalization date
					// when there are no blocks. The percent is norm/work×100, with a divisor of 1
					// when work is 0. For example, norm 3600 and work 4800 give 75, and the bonus
					// column shows 3600−4800, a negative time.
					tab.Rows.Add(e,
						e.Przydzial.FlagaWlasna == null ? "" : e.Przydzial.FlagaWlasna.Opis + ": " + e.Przydzial.FlagaWlasnaUwaga,
						e.Przydzial.Bloczki.Count > 0 ? e.Przydzial.Bloczki.OrderBy(n => n.Data_Od).First().Data_Od : e.DataFinalizacji,
						e.DataFinalizacji,
						e.Przydzial.ToString(),
						e.Przydzial.PozycjaZlecenia.Nazwa + (e.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + e.Przydzial.PozycjaZlecenia.KodDostawy + "]"),
						e.Przydzial.Ilosc,
						_sczasWn.HHmmss(),
						e.Ilosc + e.IloscUszkodzonych,
						(_sczasNr).HHmmss(),
						(_sczasNr) / (_sczasWn > 0 ? _sczasWn : 1) * 100,
						(_sczasNr - _sczasWn).HHmmss(),
						e.Uwagi,
						e.Przydzial.PozycjaZlecenia.TowarGT == null ? "" :
						string.Join("; ", obszary.Where(delegate (Tuple<int, string> _obszar)
						{
							return e.Przydzial.PozycjaZlecenia.TowarGT.JestNaSciezceElementu(_obszar.Item1);
						}).Select(n => n.Item2))

					);

					// Results with no product, or whose product path matches no area, are added to
					// a single entry with id 0. Otherwise the times are added to every matching
					// area, so a product in two areas is counted in both and the area sums can
					// exceed the overall total.
					if (e.Przydzial.PozycjaZlecenia.TowarGT == null || obszary.Count(n => e.Przydzial.PozycjaZlecenia.TowarGT.JestNaSciezceElementu(n.Item1)) == 0)
					{
						if (o.Count(n => n.Item1 == 0) == 0) o.Add(new Tuple2<int, string, decimal, decimal>(0, "(brak obszaru)", 0, 0));
						o.Single(n => n.Item1 == 0).Item3 += _sczasWn;
						o.Single(n => n.Item1 == 0).Item4 += _sczasNr;
					}
					else
					{
						foreach (Tuple<int, string> ob in obszary.Where(n => e.Przydzial.PozycjaZlecenia.TowarGT.JestNaSciezceElementu(n.Item1)))
						{
							// Each id is added only when it is not yet in the list, which keeps
							// Single valid on the next two lines.
							if (o.Count(n => n.Item1 == ob.Item1) == 0) o.Add(new Tuple2<int, string, decimal, decimal>(ob.Item1, ob.Item2, 0, 0));
							o.Single(n => n.Item1 == ob.Item1).Item3 += _sczasWn;
							o.Single(n => n.Item1 == ob.Item1).Item4 += _sczasNr;
						}
					}
					i++;
				}

				// Area rows are ordered by area name. Their percent uses the same zero-work guard
				// as the detail rows.
				foreach (Tuple2<int, string, decimal, decimal> e in o.OrderBy(n => n.Item2))
				{
					tabOb.Rows.Add(e.Item1, e.Item2,
						e.Item3.HHmmss(),
						e.Item4.HHmmss(),
						(e.Item4) / (e.Item3 > 0 ? e.Item3 : 1) * 100,
						(e.Item4 - e.Item3).HHmmss());
				}


				#endregion

				// With zero total work, the percent is forced to 0. Otherwise, for example, work
				// 7200 and norm 6480 give 90%, and the bonus total is −720.
				if (wynik == 0) sum_wynik_normy = 0; else sum_wynik_normy = wynik2 / wynik * 100;
				sum_czas_pracy = wynik;
				sum_czas_normy = wynik2;
				sum_czas_premia = wynik2 - wynik;

				#region widok

				// Columns are cleared and DataSource is reset to null before the new table is
				// assigned, so the columns are regenerated from the new schema. BeginUpdate and
				// EndUpdate batch the redraw.
				f_normowane.BeginUpdate();
				f_normowane_view.Columns.Clear();
				f_normowane.DataSource = null;
				f_normowane.DataSource = tab;

				f_normowane_view.Columns[0].Visible = false;
				f_normowane_view.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
				f_normowane_view.Columns[1].MaxWidth = 25;
				f_normowane_view.Columns[1].MinWidth = 25;
				// The flag column (index 1) is hidden and removed from customization when flags
				// are switched off for production results.
				if (!Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(TypObiektuEncji.WynikProdukcji))
				{
					f_normowane_view.Columns[1].Visible = false;
					f_normowane_view.Columns[1].OptionsColumn.ShowInCustomizationForm = false;
				}
				f_normowane_view.Columns[2].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
				f_normowane_view.Columns[2].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
				f_normowane_view.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
				f_normowane_view.Columns[3].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
				f_normowane_view.Columns[6].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
				f_normowane_view.Columns[6].DisplayFormat.FormatString = "{0:# ##0.000}";
				f_normowane_view.Columns[8].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
				f_normowane_view.Columns[8].DisplayFormat.FormatString = "{0:# ##0.000}";
				f_normowane_view.Columns[10].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
				f_normowane_view.Columns[10].DisplayFormat.FormatString = "{0:0.00} %";

				f_normowane_view.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
				f_normowane_view.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
				f_normowane_view.Columns[7].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
				f_normowane_view.Columns[9].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
				f_normowane_view.Columns[11].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

				// Columns 7, 9, 10 and 11 hold formatted strings or ratios that cannot be summed
				// directly, so they get Custom summaries, whose values come from the view's
				// custom-summary event. Column 8 (quantity done) uses a plain Sum.
				f_normowane_view.Columns[7].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom) });
				f_normowane_view.Columns[8].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum) });
				f_normowane_view.Columns[9].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom) });
				f_normowane_view.Columns[10].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom) });
				f_normowane_view.Columns[11].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom) });
				f_normowane_view.Columns[6].SummaryItem.DisplayFormat = "{0:# ##0.000}";
				f_normowane_view.Columns[7].SummaryItem.DisplayFormat = "{0}";
				f_normowane_view.Columns[8].SummaryItem.DisplayFormat = "{0}";
				f_normowane_view.Columns[9].SummaryItem.DisplayFormat = "{0:# ##0.000}";
				f_normowane_view.Columns[10].SummaryItem.DisplayFormat = "{0:0.00} %";
				f_normowane_view.Columns[11].SummaryItem.DisplayFormat = "{0}";
				f_normowane.EndUpdate();


				// The area grid is rebound the same way. Its time columns likewise use Custom
				// summaries.
				f_obszary.BeginUpdate();
				f_obszaryView.Columns.Clear();
				f_obszary.DataSource = null;
				f_obszary.DataSource = tabOb;

				f_obszaryView.Columns[0].Visible = false;
				f_obszaryView.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
				f_obszaryView.Columns[4].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
				f_obszaryView.Columns[4].DisplayFormat.FormatString = "{0:0.00} %";

				f_obszaryView.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
				f_obszaryView.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
				f_obszaryView.Columns[5].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

				f_obszaryView.Columns[2].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom) });
				f_obszaryView.Columns[3].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom) });
				f_obszaryView.Columns[4].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom) });
				f_obszaryView.Columns[5].Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom) });
				f_obszaryView.Columns[2].SummaryItem.DisplayFormat = "{0}";
				f_obszaryView.Columns[3].SummaryItem.DisplayFormat = "{0:# ##0.000}";
				f_obszaryView.Columns[4].SummaryItem.DisplayFormat = "{0:0.00} %";
				f_obszaryView.Columns[5].SummaryItem.DisplayFormat = "{0}";
				f_obszary.EndUpdate();
				#endregion

				// The caption count is i, the number of non-piecework results added as rows.
				groupControl8.Text = "Zadania normowane (" + i.ToString() + ")";
			}
		}
	}
}
