/*
 * Applies customer-specific behaviour to production-order screens only when Rozwiazania.OBECNY_NIP
 * equals Rozwiazania.NIP_TORDAVEX; each public method checks this first and otherwise changes
 * nothing, and the bool-returning ones then report false. In the order wizard, positions get a
 * code from Kod, and the splitting and no-summing options are forced on. When positions are added
 * to an order, top-level ones get a fresh code and child positions copy their parent's. The two
 * grid loaders fetch orders with the Zlecenie loaders, build a DataTable in a fixed column order,
 * bind it to the grid and configure columns by index.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using adKontrolki.GridScheme;
using tordeTo;
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using Produkcja.UstawieniaProdukcja;

namespace Produkcja.IndywidualneRozwiazania.TORDAVEX
{
	/// <summary>
	/// Klasa obsługująca indywidualne rozwiązania dla firmy.
	/// </summary>
	public static class
		RI
	{
		/// <summary>
		/// Sets a Kod value as the serial number of every position in okno.wybranePozycje; przerwac
		/// is always false, and the result is true only for the matching NIP.
		/// </summary>
		public static bool KreatorZP_PrzedPokazaniemPozycji(out bool przerwac, F_KreatorZlecen okno)
		{
			if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_TORDAVEX)
			{
				foreach (var pozycja in okno.wybranePozycje)
					pozycja.NumerSeryjny = Kod(pozycja.Towar);

				przerwac = false;
				return true;
			}
			{
				przerwac = false;
				return false;
			}
		}

		public static bool KreatorZP_PrzyPokazywaniuPozycji(IPozycjaDokumentuERP pozycja, F_KreatorZlecen okno)
		{
			if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_TORDAVEX)
			{
				pozycja.NumerSeryjny = Kod(pozycja.Towar);
				pozycja.Opis = "";
				return true;
			}
			{
				return false;
			}
		}

		/// <summary>
		/// Top-level positions are coded in the first loop so that, in the second loop, a child
		/// whose parent is also in nowePozycje copies that fresh code. A child copies whatever its
		/// parent holds at that moment, so a grandchild listed before its own parent takes the
		/// parent's earlier value.
		/// </summary>
		public static bool ZP_PrzyDodawaniuPozycji(F_Zlecenie okno, Zlecenie zlecenie, PozycjaZlecenia[] nowePozycje)
		{
			if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_TORDAVEX)
			{
				foreach (var nowaPozycja in nowePozycje.Where(p => p.NadPozycjaZlecenia == null))
					nowaPozycja.KodDostawy = Kod(nowaPozycja.TowarGT);

				foreach (var nowaPozycja in nowePozycje.Where(p => p.NadPozycjaZlecenia != null))
					nowaPozycja.KodDostawy = nowaPozycja.NadPozycjaZlecenia.KodDostawy;

				return true;
			}
			{
				return false;
			}
		}

		/// <summary>
		/// All three options end up checked and disabled, so the user cannot switch them off in the
		/// wizard.
		/// </summary>
		public static void KreatorZP_OknoKreatora(F_KreatorZlecen okno)
		{
			if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_TORDAVEX)
			{
				okno.f_rozbijPozycje.Checked = true;
				okno.f_rozbijPozycje.Enabled = false;

				okno.f_rozbijPozycje2.Checked = true;
				okno.f_rozbijPozycje2.Enabled = false;

				okno.f_nieSumujPozycji.Checked = true;
				okno.f_nieSumujPozycji.Enabled = false;
			}
		}

		/// <summary>
		/// Filtr1 and Filtr4 are cast straight to nullable enums, while Filtr2 and Filtr3 pass null
		/// when nothing is selected. The layout is remembered before the load and restored after
		/// it, even when the loader returns false and the table is not rebuilt.
		/// </summary>
		public static bool Z_ZleceniaProdukcji_adGridScheme1_ZaladujListe(Z_ZleceniaProdukcji okno, Object sender, EventArgs e)
		{
			if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_TORDAVEX)
			{
				// Załadowanie i zawężenie listy zleceń
				okno.buffor.Liczniktrafien = 0;
				okno.adGridScheme1.ZalpamietajUklad();
				if (Zlecenie.Wczytaj_WgStatusuKierownikaUtworzoneTermin_AktywneiWycofaneZapisane(ref okno.ZleceniaProdukcji_lista, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, (StatusZlecenia?)okno.adGridScheme1.Filtr1.WybranaOpcja.Wartosc, (okno.adGridScheme1.Filtr2.WybranaOpcja == null) ? null : (Stanowisko)okno.adGridScheme1.Filtr2.WybranaOpcja.Wartosc, okno.adGridScheme1.FiltrDaty1, okno.adGridScheme1.FiltrDaty2, okno.adGridScheme1.FiltrDaty3, (TrybZlecenia?)okno.adGridScheme1.Filtr4.WybranaOpcja.Wartosc, (okno.adGridScheme1.Filtr3.WybranaOpcja == null) ? null : (IKontrahentERP)okno.adGridScheme1.Filtr3.WybranaOpcja.Wartosc, okno.buffor))
				{
					// The index-based calls below rely on this column order: 0 order object, 1–2
					// creation and acceptance time, 5–6 start and end term, 8 mode, 11 source
					// documents, and 12–13 progress. Adding or moving a column shifts all of them.
					var lista_do_tabeli = new System.Data.DataTable();
					lista_do_tabeli.Columns.Add("Zlecenie", typeof(Zlecenie));
					lista_do_tabeli.Columns.Add("Utworzono", typeof(DateTime));
					lista_do_tabeli.Columns.Add("Data akceptacji", typeof(DateTime));
					lista_do_tabeli.Columns.Add("Nazwa", typeof(String));
					lista_do_tabeli.Columns.Add("Uwagi", typeof(String));
					lista_do_tabeli.Columns.Add("Termin rozpoczęcia", typeof(DateTime));
					lista_do_tabeli.Columns.Add("Termin zakończenia", typeof(DateTime));
					lista_do_tabeli.Columns.Add("Status", typeof(String));
					lista_do_tabeli.Columns.Add("Tryb", typeof(String));
					lista_do_tabeli.Columns.Add("Kierownik", typeof(String));
					lista_do_tabeli.Columns.Add("Kontrahent", typeof(String));
					lista_do_tabeli.Columns.Add("Na podstawie", typeof(String));
					lista_do_tabeli.Columns.Add("Szacowany postęp", typeof(Decimal));
					lista_do_tabeli.Columns.Add("Gotowe", typeof(Decimal));

					// Preloads the counterparties of all loaded orders into buffor in one call
					// before the per-row GetKontrahentGT lookups.
					okno.buffor.ZaladujKontrahentGT(okno.ZleceniaProdukcji_lista.Select(z => z.Kontrahent_Id).ToArray());
					// Rows are sorted by term, and the start term is shown as the term minus 14
					// days. The manager cell reads "user (parent's user)" when the Stanowisko role
					// is Kierownik and its parent has a user. The counterparty cell shows "(brak)"
					// for id 0 or a counterparty not found, "-" when there is no registered-office
					// address, and otherwise the address name. Progress fractions are multiplied
					// by 100, so 0.35 shows as 35.
					foreach (var zlecenie in okno.ZleceniaProdukcji_lista.OrderBy(z => z.Termin))
						lista_do_tabeli.Rows.Add(zlecenie,
																		 zlecenie.DataUtworzenia,
																		 zlecenie.DataAkceptacji,
																		 zlecenie.Nazwa, zlecenie.Info,
																		 zlecenie.Termin.AddDays(-14),
																		 zlecenie.Termin,
																		 zlecenie.StatusZlecenia.ToString(),
																		 zlecenie.Tryb.ToString(),
																		 zlecenie.Stanowisko.Rola == Rola.Kierownik && zlecenie.Stanowisko.Ojciec != null && zlecenie.Stanowisko.Ojciec.Użytkownik != null ? zlecenie.Użytkownik + (" (" + zlecenie.Stanowisko.Ojciec.Użytkownik + ")")
																		 : zlecenie.Użytkownik.ToString(),
																		 zlecenie.Kontrahent_Id == 0 || okno.buffor.GetKontrahentGT(zlecenie.Kontrahent_Id) == null 
																				? "(brak)" : okno.buffor.GetKontrahentGT(zlecenie.Kontrahent_Id).AdresSiedziby == null
																				? "-" : okno.buffor.GetKontrahentGT(zlecenie.Kontrahent_Id).AdresSiedziby.Nazwa,
																		 String.Join(", ", zlecenie.Dokumenty[TypDokumentuGT.ZK].Select(d => d.NrPelny)),
																		 zlecenie.SzacowanyPostepProcentowySQL(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)*100,
																		 zlecenie.SzacowanyPostepProcentowyGotoweSQL(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)*100);

					// The rebind sits between BeginUpdate and EndUpdate so the grid repaints once.
					// Clearing the columns and the data source first lets the view build its
					// columns from the new table.
					okno.adGridScheme1.GridControl.BeginUpdate();

					okno.adGridScheme1.GridView.Columns.Clear();
					okno.adGridScheme1.GridControl.DataSource = null;
					okno.adGridScheme1.GridControl.DataSource = lista_do_tabeli;

					// Column 0 holds the Zlecenie object and is shown only in service mode; column
					// 8 (mode) is hidden when only the simple order mode is allowed.
					if (!Ustawienia.Handler.TrybSerwisowy) okno.adGridScheme1.UkryjCalkowicieKolumny(0);
					if (Ustawienia.Handler.ParametryOgolne.TrybyZP == DostepneTrybyZP.TylkoProsty) okno.adGridScheme1.UkryjCalkowicieKolumny(8);

					okno.adGridScheme1.UstawTypDatyCzasu(1, 2);
					okno.adGridScheme1.UstawTypDaty(5, 6);
					okno.adGridScheme1.UstawTypProcentPelnyProgressBar(12, 13);
					okno.adGridScheme1.PodlinkujKolumny(11);
					
					okno.adGridScheme1.WylaczFiltry(new int[] { 1, 2, 5, 7, 8, 9, 10, 12, 13 }, okno.adGridScheme1.FiltrDaty1, okno.adGridScheme1.FiltrDaty2, okno.adGridScheme1.FiltrDaty3, okno.adGridScheme1.Filtr1, okno.adGridScheme1.Filtr3, okno.adGridScheme1.Filtr2, okno.adGridScheme1.Filtr4, null, null);
					okno.adGridScheme1.GridControl.EndUpdate();
				}
				okno.adGridScheme1.PrzywrocUklad();
				// The source-document column is switched to custom sorting after the layout is
				// restored, so the grid sorts it through its custom sort handling rather than as
				// plain text.
				okno.adGridScheme1.GridView.Columns[11].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
				return true;
			}
			{
				return false;
			}
		}

		/// <summary>
		/// Mirrors the first loader for the second grid, using the loader for cancelled and
		/// finished orders. Filtr2 is cast straight to Uzytkownik, and Filtr4 passes null when
		/// empty. The hit counter is not reset here. The table has a single progress column,
		/// "Ukończono", at index 12, so the progress-bar and WylaczFiltry index lists stop at 12.
		/// </summary>
		public static bool Z_ZleceniaProdukcji_adGridScheme2_ZaladujListe(Z_ZleceniaProdukcji okno, object sender, EventArgs e)
		{
			if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_TORDAVEX)
			{
				// Załadowanie i zawężenie listy zleceń
				okno.adGridScheme2.ZalpamietajUklad();
				if (Zlecenie.Wczytaj_WgStatusuKierownikaUtworzoneTermin_AnulowaneiZakonczone(ref okno.ZleceniaProdukcji_lista, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, (StatusZlecenia?)okno.adGridScheme2.Filtr1.WybranaOpcja.Wartosc, (Uzytkownik)okno.adGridScheme2.Filtr2.WybranaOpcja.Wartosc, okno.adGridScheme2.FiltrDaty1, okno.adGridScheme2.FiltrDaty2, okno.adGridScheme2.FiltrDaty3, (okno.adGridScheme2.Filtr4.WybranaOpcja == null) ? null : (TrybZlecenia?)okno.adGridScheme2.Filtr4.WybranaOpcja.Wartosc, (okno.adGridScheme2.Filtr3.WybranaOpcja == null) ? null : (IKontrahentERP)okno.adGridScheme2.Filtr3.WybranaOpcja.Wartosc, okno.buffor))
				{
					var lista_do_tabeli = new System.Data.DataTable();
					lista_do_tabeli.Columns.Add("Zlecenie", typeof(Zlecenie));
					lista_do_tabeli.Columns.Add("Utworzono", typeof(DateTime));
					lista_do_tabeli.Columns.Add("Data akceptacji", typeof(DateTime));
					lista_do_tabeli.Columns.Add("Nazwa", typeof(String));
					lista_do_tabeli.Columns.Add("Uwagi", typeof(String));
					lista_do_tabeli.Columns.Add("Termin rozpoczęcia", typeof(DateTime));
					lista_do_tabeli.Columns.Add("Termin zakończenia", typeof(DateTime));
					lista_do_tabeli.Columns.Add("Status", typeof(String));
					lista_do_tabeli.Columns.Add("Tryb", typeof(String));
					lista_do_tabeli.Columns.Add("Kierownik", typeof(String));
					lista_do_tabeli.Columns.Add("Kontrahent", typeof(String));
					lista_do_tabeli.Columns.Add("Na podstawie", typeof(String));
					lista_do_tabeli.Columns.Add("Ukończono", typeof(Decimal));

					okno.buffor.ZaladujKontrahentGT(okno.ZleceniaProdukcji_lista.Select(z => z.Kontrahent_Id).ToArray());
					foreach (var zlecenie in okno.ZleceniaProdukcji_lista.OrderBy(z => z.Termin))
						lista_do_tabeli.Rows.Add(zlecenie,
																		 zlecenie.DataUtworzenia,
																		 zlecenie.DataAkceptacji,
																		 zlecenie.Nazwa, zlecenie.Info,
																		 zlecenie.Termin.AddDays(-14),
																		 zlecenie.Termin,
																		 zlecenie.StatusZlecenia.ToString(),
																		 zlecenie.Tryb.ToString(),
																		 zlecenie.Stanowisko.Rola == Rola.Kierownik && zlecenie.Stanowisko.Ojciec != null && zlecenie.Stanowisko.Ojciec.Użytkownik != null ? zlecenie.Użytkownik + (" (" + zlecenie.Stanowisko.Ojciec.Użytkownik + ")")
																		 : zlecenie.Użytkownik.ToString(),
																		 zlecenie.Kontrahent_Id == 0 || okno.buffor.GetKontrahentGT(zlecenie.Kontrahent_Id) == null 
																				? "(brak)" : okno.buffor.GetKontrahentGT(zlecenie.Kontrahent_Id).AdresSiedziby == null
																				? "-" : okno.buffor.GetKontrahentGT(zlecenie.Kontrahent_Id).AdresSiedziby.Nazwa,
																		 String.Join(", ", zlecenie.Dokumenty[TypDokumentuGT.ZK].Select(d => d.NrPelny)),
																		 zlecenie.SzacowanyPostepProcentowySQL(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)*100);

					okno.adGridScheme2.GridControl.BeginUpdate();

					okno.adGridScheme2.GridView.Columns.Clear();
					okno.adGridScheme2.GridControl.DataSource = null;
					okno.adGridScheme2.GridControl.DataSource = lista_do_tabeli;

					if (!Ustawienia.Handler.TrybSerwisowy) okno.adGridScheme2.UkryjCalkowicieKolumny(0);
					if (Ustawienia.Handler.ParametryOgolne.TrybyZP == DostepneTrybyZP.TylkoProsty) okno.adGridScheme2.UkryjCalkowicieKolumny(8);

					okno.adGridScheme2.UstawTypDatyCzasu(1, 2);
					okno.adGridScheme2.UstawTypDaty(5, 6);
					okno.adGridScheme2.UstawTypProcentPelnyProgressBar(12);
					okno.adGridScheme2.PodlinkujKolumny(11);
					
					okno.adGridScheme2.WylaczFiltry(new int[] { 1, 2, 5, 7, 8, 9, 10, 12 }, okno.adGridScheme2.FiltrDaty1, okno.adGridScheme2.FiltrDaty2, okno.adGridScheme2.FiltrDaty3, okno.adGridScheme2.Filtr1, okno.adGridScheme2.Filtr3, okno.adGridScheme2.Filtr2, okno.adGridScheme2.Filtr4, null);
					okno.adGridScheme2.GridControl.EndUpdate();
				}
				okno.adGridScheme2.PrzywrocUklad();
				okno.adGridScheme2.GridView.Columns[11].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
				return true;
			}
			{
				return false;
			}
		}

		/// <summary>
		/// Builds the code from four parts: the ISO week padded to two digits, the last two digits
		/// of the current year, the weekday numbered Monday 1 to Sunday 7 and padded to two digits,
		/// then "_S" and tw.Symbol. For example, week 5 of a year ending in 24, on a Sunday, with
		/// symbol AB, gives "052407_SAB".
		/// </summary>
		private static string Kod(ITowarERP tw)
		{
			return GetIso8601WeekOfYear(DateTime.Today).ToString().PadLeft(2, '0') + DateTime.Today.Year.ToString().Substring(2, 2) + (DateTime.Today.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)DateTime.Today.DayOfWeek).ToString().PadLeft(2, '0') + "_S" + tw.Symbol;
		}

		/// <summary>
		/// Monday to Wednesday are moved three days ahead to the Thursday to Saturday of the same
		/// week. GetWeekOfYear with FirstFourDayWeek then gives the ISO number, so year-end days
		/// whose week belongs to the next year come out as week 1 instead of 53.
		/// </summary>
		private static int GetIso8601WeekOfYear(DateTime time)
		{
			int TydzienISO_8601;

			DayOfWeek day = System.Globalization.CultureInfo
					.InvariantCulture.Calendar.GetDayOfWeek(time);

			if (day >= DayOfWeek.Monday && day <= DayOfWeek.Wednesday)
			{
				time = time.AddDays(3);
			}

			TydzienISO_8601 = System.Globalization.CultureInfo
							.InvariantCulture.Calendar.GetWeekOfYear(time,
							System.Globalization.CalendarWeekRule.FirstFourDayWeek,
							DayOfWeek.Monday);

			return TydzienISO_8601;
		}
	}
}
