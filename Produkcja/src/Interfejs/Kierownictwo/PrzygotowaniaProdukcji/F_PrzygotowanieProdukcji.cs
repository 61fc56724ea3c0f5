/*
 * Fills the two component grids of the production-preparation form for the assignment held in the
 * form field przydzial. It looks up the finished product, takes its component list from
 * SkladnikiPlus, and for each stock component computes the required quantity, issued and returned
 * quantities, stock on the worker's station and in the hall's warehouses, and reject quantities.
 * Components carrying the configured bulk feature go to f_masowe and the rest go to
 * f_podsumowanie. Each row then gets a background colour that marks whether its requirement is
 * covered. Global settings under Ustawienia.Handler decide which grid a component lands in and
 * whether rows are split by delivery code.
 */
namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    using tordeTo.Encje;
    using adBazaProdukcja;
	using adBazaProdukcja.Encje;
    using adKontrolki;
    using DevExpress.XtraEditors;
    using NexoSfera;
	using System;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Linq;
	using System.Runtime.Remoting.Messaging;
	using System.Windows.Forms;

	public partial class F_PrzygotowanieProdukcji : Form
	{
		#region Metody

		/// <summary>
		/// Rebuilds the status text, column headers and both grids from przydzial; pass
		/// samaGornaLista = true to rebuild only f_podsumowanie, in which case f_masowe keeps its
		/// rows and bulk components are skipped rather than moved to the upper grid. When the
		/// product lookup fails, nothing is cleared and the grids keep their previous contents.
		/// </summary>
		private void PokazPodsumowanie(bool samaGornaLista = false)
		{
			// For statuses outside the listed finished and error states, the label gets a suffix
			// chosen by WydanoJuzWszystkieElementy (all components issued or only some); for those
			// states it shows only the GetNapis text.
			if (przydzial.StatusPrzydzialu != StatusPrzydzialu.Zakończone && przydzial.StatusPrzydzialu != StatusPrzydzialu.Blad
				&& przydzial.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany && przydzial.StatusPrzydzialu != StatusPrzydzialu.Zakończone)
				f_status2.Value = ExStatusPrzydziału.GetNapis(przydzial.StatusPrzydzialu) + (przydzial.WydanoJuzWszystkieElementy ? " -wydano wszystkie elementy" : " -wydano częściowo elementy");
			else f_status2.Value = ExStatusPrzydziału.GetNapis(przydzial.StatusPrzydzialu);

			// Column12 and dataGridViewTextBoxColumn9 are the input-warehouse stock columns of the
			// two grids, so their headers carry the symbol of the hall's MagazynWejscia.
			Column12.HeaderText = "W magazynie " + przydzial.Hala.MagazynWejscia.Symbol;
			// Same header for the matching column in the other grid, so both grids name the input
			// warehouse the same way.
			dataGridViewTextBoxColumn9.HeaderText = "W magazynie " + przydzial.Hala.MagazynWejscia.Symbol;
			// Without an auxiliary warehouse the column is hidden instead of renamed; this method
			// never makes it visible again, so a later call cannot bring it back.
			if (przydzial.Hala.MagazynPomocniczy != null) Column13.HeaderText = "W magazynie " + przydzial.Hala.MagazynPomocniczy.Symbol;
			else Column13.Visible = false;
			// Same rule for the auxiliary-warehouse column of the other grid; its values are shown
			// as 0 when MagazynPomocniczy is null.
			if (przydzial.Hala.MagazynPomocniczy != null) dataGridViewTextBoxColumn8.HeaderText = "W magazynie " + przydzial.Hala.MagazynPomocniczy.Symbol;
			else dataGridViewTextBoxColumn8.Visible = false;

			// && binds tighter than ||, so the manual RodzajPrzygotowania_z_reki is consulted only
			// when there is no norm; with a norm, only the norm's RodzajPrzygotowania counts.
			// Either value being WymagaProste or WymagaProsteBezMM hides two columns.
			if (przydzial.NormaProdukcji == null && przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste
				|| przydzial.NormaProdukcji == null && przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM
				|| przydzial.NormaProdukcji?.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste
				|| przydzial.NormaProdukcji?.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM)
			{
				// Column3 and Column8 stay hidden for the rest of the form's life because this
				// method never shows them again.
				Column3.Visible = false;
				// Hidden together with Column3 under the same preparation-kind condition, and
				// likewise never made visible again here.
				Column8.Visible = false;
			}

			// The lower panel holds the bulk grid; it is collapsed when bulk elements are switched
			// off or no bulk feature id is configured (0), the same two settings that the loop
			// checks before routing a component to f_masowe.
			if (!Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe || Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId == 0)
			{
				// Collapsing the panel lets the upper grid take the freed space in the split
				// container.
				splitContainer1.Panel2Collapsed = true;
				// The panel is also hidden outright, alongside the collapse above.
				splitContainer1.Panel2.Hide();
			}

			// Receives the failure message from PobierzTowar; this method does not show or log it.
			string error;
			// Starts null so that the lookup below runs unless the norm supplies the product.
			tordeTo.Encje.ITowarERP tow = null;
			// An IdTw_Sub of -100 marks a position whose product comes from the norm's TowarGT
			// rather than from the ERP lookup; this needs a norm, otherwise tow stays null and the
			// lookup below is tried with -100.
			if (przydzial.PozycjaZlecenia.IdTw_Sub == -100 && przydzial.NormaProdukcji != null) tow = przydzial.NormaProdukcji.TowarGT;

			// The || short-circuits, so PobierzTowar runs only when tow is still null. If it
			// returns false, the whole refresh is skipped and the grids are left as they were.
			if (tow != null || Program.BazaMagazyn.Towary.PobierzTowar(out tow, out error, przydzial.PozycjaZlecenia.IdTw_Sub))
			{
				// The upper grid is always rebuilt from scratch; the bulk grid is cleared only on
				// a full refresh, matching the samaGornaLista check inside the loop.
				f_podsumowanie.Rows.Clear();
				// On a partial refresh f_masowe is not cleared, which is why bulk components are
				// not added to it again in the loop.
				if (!samaGornaLista) f_masowe.Rows.Clear();
				// Reset before any row is built, because every f_masowe row and its colouring read
				// the station's StanyMagazynowe below.
				przydzial.StanowiskoPracownika.StanyMagazynowe = null; //Mogło się zmienić

				#region Skladniki 
				// Components without a linked SkladnikKompletu and components of kind Usluga or
				// Oplata are dropped, so services and fees never get a row. The rest are processed
				// alphabetically by name, which fixes the row order in both grids because rows are
				// only appended.
				foreach (var skl in adBazaProdukcja.BazaSubiektExt.SkladnikiPlus(tow, przydzial.NormaProdukcji, przydzial.Buffor)
					.Where(x => x.SkladnikKompletu != null && x.SkladnikKompletu.Rodzaj != RodzajTowaruERP.Usluga
					&& x.SkladnikKompletu.Rodzaj != RodzajTowaruERP.Oplata)
					.OrderBy(x => x.SkladnikKompletu.Nazwa))
				{
					// Podział na tabele
					if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe &&
						Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0 &&
						skl.SkladnikKompletu.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) &&
						przydzial.StanowiskoPracownika.CzyPasujeMUElementMasowy(skl.SkladnikKompletu_Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
					{
						// Bulk components are handled only on a full refresh; on a partial refresh
						// they are skipped entirely and do not fall through to the upper grid.
						if (!samaGornaLista)
						{
							// When delivery codes are enabled and the component is a Towar,
							// station and warehouse stock are filtered to the position's
							// KodDostawy. The code is also shown in square brackets after the name
							// unless it is an empty string.
							if (skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
							{
								// Row layout: item, symbol, name, requirement, unit, station
								// stock, shortage, shortage times Masa, auxiliary stock, input
								// stock, used quantity, damaged quantity. The requirement is
								// przydzial.Ilosc * skl.Ilosc / Komplet.PrzelicznikJm *
								// SkladnikKompletu.PrzelicznikJm; for example 4 * 3 / 2 * 1 = 6.
								// The unit is Jm when the converter is 1, otherwise
								// JmPrzelicznika. The shortage is max(0, requirement − station
								// stock) and is forced to 0 once a Produkcja exists with a status
								// other than Do_Akceptacji. Warehouse stock is multiplied by
								// PrzelicznikJm to match the requirement's unit. The used column
								// shows the single Surowiec reject when the norm corrects only
								// components, otherwise Produkcja.Ilosc times the same ratio.
								// Reject columns show "-" unless exactly one matching record
								// exists.
								f_masowe.Rows.Add(new object[]
							{
								skl.SkladnikKompletu,
								skl.SkladnikKompletu.Symbol,
								skl.SkladnikKompletu.Nazwa + (przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + przydzial.PozycjaZlecenia.KodDostawy + "]"),
								string.Format("{0:# ##0.000}", (przydzial.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm) * skl.SkladnikKompletu.PrzelicznikJm),
								skl.SkladnikKompletu.PrzelicznikJm == 1 ? skl.SkladnikKompletu.Jm : skl.SkladnikKompletu.JmPrzelicznika,
								String.Format("{0:# ##0.000}", przydzial.StanowiskoPracownika.StanyMagazynowe
									.Where(s => s.Id_tw == skl.SkladnikKompletu_Id && s.KodDostawy == przydzial.PozycjaZlecenia.KodDostawy)
									.Sum(s => s.Ilosc)),
								String.Format("{0:# ##0.000}", 
									przydzial.Produkcja != null && przydzial.Produkcja.StatusProdukcji != StatusProdukcji.Do_Akceptacji ? 0 : 
									Math.Max(0, przydzial.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm 
										- przydzial.StanowiskoPracownika.StanyMagazynowe.Where(s => s.Id_tw == skl.SkladnikKompletu_Id 
											&& s.KodDostawy == przydzial.PozycjaZlecenia.KodDostawy).Sum(s => s.Ilosc))),
								String.Format("{0:# ##0.000}", przydzial.Produkcja != null && przydzial.Produkcja.StatusProdukcji != StatusProdukcji.Do_Akceptacji ? 0 : 
									Math.Max(0, przydzial.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm 
										- przydzial.StanowiskoPracownika.StanyMagazynowe.Where(s => s.Id_tw == skl.SkladnikKompletu_Id 
											&& s.KodDostawy == przydzial.PozycjaZlecenia.KodDostawy).Sum(s => s.Ilosc)) * skl.SkladnikKompletu.Masa),
								//Rezerwacja
								 przydzial.Produkcja != null ? string.Format("{0:# ##0.000}",
									(przydzial.Hala.MagazynPomocniczy == null ? 0 : skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == przydzial.Hala.MagazynPomocniczy_Id
									 && s.KodDostawy == przydzial.PozycjaZlecenia.KodDostawy).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)) :
									 string.Format("{0:# ##0.000}",
									(przydzial.Hala.MagazynPomocniczy == null ? 0 : skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == przydzial.Hala.MagazynPomocniczy_Id
									 && s.KodDostawy == przydzial.PozycjaZlecenia.KodDostawy).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)),
								 przydzial.Produkcja != null ? string.Format("{0:# ##0.000}",
									(skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == przydzial.Hala.MagazynWejscia_Id
									 && s.KodDostawy == przydzial.PozycjaZlecenia.KodDostawy).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)) :
									 string.Format("{0:# ##0.000}",
									(skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == przydzial.Hala.MagazynWejscia_Id
									 && s.KodDostawy == przydzial.PozycjaZlecenia.KodDostawy).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)),
								(przydzial.NormaProdukcji != null && (przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki
										|| przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
										? (przydzial.Produkcja != null && (przydzial.Produkcja.OdrzutyProdukcji.Count(o =>
										o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id) == 1) ? string.Format("{0:# ##0.000}",
							   przydzial.Produkcja.OdrzutyProdukcji.Single(o =>
										o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc) : "-")
								: (przydzial.Produkcja != null ? string.Format("{0:# ##0.000}",
									(przydzial.Produkcja.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm)) : "-"),
								(przydzial.Produkcja != null && (przydzial.Produkcja.OdrzutyProdukcji.Count(o =>
										o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1) ? string.Format("{0:# ##0.000}",
							   przydzial.Produkcja.OdrzutyProdukcji.Single(o =>
										o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc) : "-")
							});

								// Kolorowanie
								decimal zapotrzebowanieCalkowite = przydzial.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm;
								// Station stock for this component and delivery code, summed over
								// all matching station entries; the requirement above is computed
								// with the same ratio as the row's requirement column.
								decimal stanN = przydzial.StanowiskoPracownika.StanyMagazynowe.Where(s => s.Id_tw == skl.SkladnikKompletu_Id
										&& s.KodDostawy == przydzial.PozycjaZlecenia.KodDostawy).Sum(s => s.Ilosc);
								// Row colours: green when the station already holds the
								// requirement. Yellow when the station plus the input warehouse
								// (stock × PrzelicznikJm) would cover it; for example, requirement
								// 6, station 2 and warehouse 5 give 7 ≥ 6, so yellow. Pink
								// otherwise. The row is addressed as the last one, i.e. the one
								// just appended.
								if (stanN >= zapotrzebowanieCalkowite) f_masowe.Rows[f_masowe.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightGreen;
								else if (stanN + skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == przydzial.Hala.MagazynWejscia_Id
										&& s.KodDostawy == przydzial.PozycjaZlecenia.KodDostawy).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm >= zapotrzebowanieCalkowite) f_masowe.Rows[f_masowe.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 240, 195); //light yellow
								else f_masowe.Rows[f_masowe.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 182, 193); // light pink
							}
							else
							{
								// Same column layout as the delivery-code variant above, but
								// station and warehouse stock are summed over every delivery code,
								// StanyMagazynowe is used instead of StanyMagazynoweKodowDostaw,
								// and the name has no code suffix.
								f_masowe.Rows.Add(new object[]
								{
									skl.SkladnikKompletu,
									skl.SkladnikKompletu.Symbol,
									skl.SkladnikKompletu.Nazwa,
									string.Format("{0:# ##0.000}", (przydzial.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm) * skl.SkladnikKompletu.PrzelicznikJm),
									skl.SkladnikKompletu.PrzelicznikJm == 1 ? skl.SkladnikKompletu.Jm : skl.SkladnikKompletu.JmPrzelicznika,
									String.Format("{0:# ##0.000}", przydzial.StanowiskoPracownika.StanyMagazynowe
										.Where(s => s.Id_tw == skl.SkladnikKompletu_Id)
										.Sum(s => s.Ilosc)),
									String.Format("{0:# ##0.000}",
										przydzial.Produkcja != null && przydzial.Produkcja.StatusProdukcji != StatusProdukcji.Do_Akceptacji ? 0 :
										Math.Max(0, przydzial.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm
											- przydzial.StanowiskoPracownika.StanyMagazynowe.Where(s => s.Id_tw == skl.SkladnikKompletu_Id)
												.Sum(s => s.Ilosc))),
									String.Format("{0:# ##0.000}",
										przydzial.Produkcja != null && przydzial.Produkcja.StatusProdukcji != StatusProdukcji.Do_Akceptacji ? 0 :
										Math.Max(0, przydzial.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm
											- przydzial.StanowiskoPracownika.StanyMagazynowe.Where(s => s.Id_tw == skl.SkladnikKompletu_Id)
												.Sum(s => s.Ilosc)) * skl.SkladnikKompletu.Masa),
									//Rezerwacja
									przydzial.Produkcja != null ? string.Format("{0:# ##0.000}",
										(przydzial.Hala.MagazynPomocniczy == null ? 0 : skl.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == przydzial.Hala.MagazynPomocniczy_Id)
											.Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)) :
										string.Format("{0:# ##0.000}",
										(przydzial.Hala.MagazynPomocniczy == null ? 0 : skl.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == przydzial.Hala.MagazynPomocniczy_Id)
											.Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)),
									przydzial.Produkcja != null ? string.Format("{0:# ##0.000}",
										(skl.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == przydzial.Hala.MagazynWejscia_Id)
											.Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)) :
										string.Format("{0:# ##0.000}",
										(skl.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == przydzial.Hala.MagazynWejscia_Id)
											.Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)),
									(przydzial.NormaProdukcji != null && (przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki
											|| przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
											? (przydzial.Produkcja != null && (przydzial.Produkcja.OdrzutyProdukcji.Count(o =>
											o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id) == 1) ? string.Format("{0:# ##0.000}",
												przydzial.Produkcja.OdrzutyProdukcji.Single(o =>
											o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc) : "-")
									: (przydzial.Produkcja != null ? string.Format("{0:# ##0.000}",
										(przydzial.Produkcja.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm)) : "-"),
									(przydzial.Produkcja != null && (przydzial.Produkcja.OdrzutyProdukcji.Count(o =>
											o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1) ? string.Format("{0:# ##0.000}",
												przydzial.Produkcja.OdrzutyProdukcji.Single(o =>
											o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc) : "-")
								});

								// Kolorowanie
								decimal zapotrzebowanieCalkowite = przydzial.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm;
								// Station stock for the component across all delivery codes,
								// compared with the requirement just computed.
								decimal stanN = przydzial.StanowiskoPracownika.StanyMagazynowe.Where(s => s.Id_tw == skl.SkladnikKompletu_Id).Sum(s => s.Ilosc);
								// Same green / yellow / pink thresholds as the delivery-code
								// branch, using the warehouse's total stock for the component.
								if (stanN >= zapotrzebowanieCalkowite) f_masowe.Rows[f_masowe.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightGreen;
								else if (stanN + skl.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == przydzial.Hala.MagazynWejscia_Id)
										.Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm >= zapotrzebowanieCalkowite) f_masowe.Rows[f_masowe.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 240, 195); //light yellow
								else f_masowe.Rows[f_masowe.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 182, 193); // light pink

							}
						}
					}
					else
					{
						// Non-bulk components go to f_podsumowanie on both full and partial
						// refreshes. Towar items with delivery codes enabled read stock per
						// KodDostawy; other items read total stock.
						if (skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
						{
							// Row layout: item, symbol, name, sorted feature names, requirement,
							// unit, accepted issue to production, remaining, remaining times Masa,
							// auxiliary stock, input stock, moved to auxiliary, used, damaged,
							// returned from auxiliary. A "*" after a movement sum means at least
							// one saved-only (TylkoZapisane) movement of that kind holds a
							// positive quantity of this item. Remaining is planned use + damaged −
							// issued + returned − moved to auxiliary, passed to Zakres with 0m and
							// planned use + damaged as its other arguments. For example 6 + 1 − 5
							// + 2 − 1 = 3, with the bound at 7. Planned use is the Surowiec reject
							// sum when the norm corrects components and a Produkcja exists;
							// otherwise the production quantity (or przydzial.Ilosc before
							// production) times the component ratio.
							f_podsumowanie.Rows.Add(new object[]
						{
							skl.SkladnikKompletu,
							skl.SkladnikKompletu.Symbol,
							skl.SkladnikKompletu.Nazwa + (przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + przydzial.PozycjaZlecenia.KodDostawy + "]"),
							string.Join(", ", skl.SkladnikKompletu.Cechy.Select(x => x.CechaTowaru.Nazwa).OrderBy(x => x).ToArray()),
							string.Format("{0:# ##0.000}", (przydzial.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm) * skl.SkladnikKompletu.PrzelicznikJm),
							skl.SkladnikKompletu.PrzelicznikJm == 1 ? skl.SkladnikKompletu.Jm : skl.SkladnikKompletu.JmPrzelicznika,
							string.Format("{0:# ##0.000}",
							przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc))
							+ (przydzial.RuchyMagazynowe.Count(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.TylkoZapisane &&
								r.PozycjeRuchuMagazynowego.Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc) > 0) == 0 ? "" : "*"),
							string.Format("{0:# ##0.000}", Zakres(((przydzial.NormaProdukcji != null && (przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki
						|| przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale)) && przydzial.Produkcja != null
							? przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
							: (przydzial.Produkcja == null ? przydzial.Ilosc : przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm)
							+ (przydzial.Produkcja != null && przydzial.Produkcja.OdrzutyProdukcji.Count(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1
							? przydzial.Produkcja.OdrzutyProdukcji.Single(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0)
							- przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
							.Sum(p => p.Ilosc) + przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.ZWMagazynuPomocniczego && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
							.Sum(p => p.Ilosc) - przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.DoMagazynuPomocniczego && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
							.Sum(p => p.Ilosc), 0m, (przydzial.Produkcja == null ? przydzial.Ilosc : przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm
							+ (przydzial.Produkcja != null && przydzial.Produkcja.OdrzutyProdukcji.Count(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1
							? przydzial.Produkcja.OdrzutyProdukcji.Single(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0m))),
							string.Format("{0:# ##0.000}",
							Zakres(((przydzial.NormaProdukcji != null && (przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki
						|| przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale)) && przydzial.Produkcja != null
							? przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
							: (przydzial.Produkcja == null ? przydzial.Ilosc : przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm)
							+ (przydzial.Produkcja != null && przydzial.Produkcja.OdrzutyProdukcji.Count(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1
							? przydzial.Produkcja.OdrzutyProdukcji.Single(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0)
							- przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
							.Sum(p => p.Ilosc) + przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.ZWMagazynuPomocniczego && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
							.Sum(p => p.Ilosc) - przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.DoMagazynuPomocniczego && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
							.Sum(p => p.Ilosc), 0m, (przydzial.Produkcja == null ? przydzial.Ilosc : przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm
							+ (przydzial.Produkcja != null && przydzial.Produkcja.OdrzutyProdukcji.Count(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1
							? przydzial.Produkcja.OdrzutyProdukcji.Single(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0m))
							* skl.SkladnikKompletu.Masa),
							//Rezerwacja
							przydzial.Produkcja != null ? string.Format("{0:# ##0.000}",
							(przydzial.Hala.MagazynPomocniczy == null ? 0 : skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == przydzial.Hala.MagazynPomocniczy_Id
							&& s.KodDostawy == przydzial.PozycjaZlecenia.KodDostawy).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)) :
							 string.Format("{0:# ##0.000}",
							(przydzial.Hala.MagazynPomocniczy == null ? 0 : skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == przydzial.Hala.MagazynPomocniczy_Id
							&& s.KodDostawy == przydzial.PozycjaZlecenia.KodDostawy).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)),
							przydzial.Produkcja != null ? string.Format("{0:# ##0.000}",
							(skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == przydzial.Hala.MagazynWejscia_Id
							&& s.KodDostawy == przydzial.PozycjaZlecenia.KodDostawy).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)) :
							 string.Format("{0:# ##0.000}",
							(skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == przydzial.Hala.MagazynWejscia_Id
							&& s.KodDostawy == przydzial.PozycjaZlecenia.KodDostawy).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)),
							string.Format("{0:# ##0.000}", przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.DoMagazynuPomocniczego && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc))
							+ (przydzial.RuchyMagazynowe.Count(r => r.Rodzaj == RodzajRuchuMagazynowego.DoMagazynuPomocniczego && r.Status == StatusRuchuMagazynowego.TylkoZapisane &&
							r.PozycjeRuchuMagazynowego.Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc) > 0) == 0 ? "" : "*"),
							(przydzial.NormaProdukcji != null && (przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki
							|| przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
							? (przydzial.Produkcja != null && (przydzial.Produkcja.OdrzutyProdukcji.Count(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id) == 1) ? string.Format("{0:# ##0.000}",
							przydzial.Produkcja.OdrzutyProdukcji.Single(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc) : "-")
							: (przydzial.Produkcja != null ? string.Format("{0:# ##0.000}",
							(przydzial.Produkcja.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm)) : "-"),
							(przydzial.Produkcja != null && (przydzial.Produkcja.OdrzutyProdukcji.Count(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1) ? string.Format("{0:# ##0.000}",
							przydzial.Produkcja.OdrzutyProdukcji.Single(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc) : "-"),
							String.Format("{0:# ##0.000}",
							przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.ZWMagazynuPomocniczego && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc))
							+ (przydzial.RuchyMagazynowe.Count(r => r.Rodzaj == RodzajRuchuMagazynowego.ZWMagazynuPomocniczego && r.Status == StatusRuchuMagazynowego.TylkoZapisane &&
							r.PozycjeRuchuMagazynowego.Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc) > 0) == 0 ? "" : "*")
						});
						}
						else
						{
							// Same layout as the delivery-code branch above, but the name has no
							// code suffix and both warehouse columns sum all delivery codes
							// through StanyMagazynowe.
							f_podsumowanie.Rows.Add(new object[]
						{
							skl.SkladnikKompletu,
							skl.SkladnikKompletu.Symbol,
							skl.SkladnikKompletu.Nazwa,
							string.Join(", ", skl.SkladnikKompletu.Cechy.Select(x => x.CechaTowaru.Nazwa).OrderBy(x => x).ToArray()),
							string.Format("{0:# ##0.000}", (przydzial.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm) * skl.SkladnikKompletu.PrzelicznikJm),
							skl.SkladnikKompletu.PrzelicznikJm == 1 ? skl.SkladnikKompletu.Jm : skl.SkladnikKompletu.JmPrzelicznika,
							string.Format("{0:# ##0.000}",
							przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc))
							+ (przydzial.RuchyMagazynowe.Count(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.TylkoZapisane &&
								r.PozycjeRuchuMagazynowego.Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc) > 0) == 0 ? "" : "*"),
							string.Format("{0:# ##0.000}", Zakres(((przydzial.NormaProdukcji != null && (przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki
						|| przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale)) && przydzial.Produkcja != null
							? przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
							: (przydzial.Produkcja == null ? przydzial.Ilosc : przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm)
							+ (przydzial.Produkcja != null && przydzial.Produkcja.OdrzutyProdukcji.Count(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1
							? przydzial.Produkcja.OdrzutyProdukcji.Single(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0)
							- przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
							.Sum(p => p.Ilosc) + przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.ZWMagazynuPomocniczego && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
							.Sum(p => p.Ilosc) - przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.DoMagazynuPomocniczego && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
							.Sum(p => p.Ilosc), 0m, (przydzial.Produkcja == null ? przydzial.Ilosc : przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm
							+ (przydzial.Produkcja != null && przydzial.Produkcja.OdrzutyProdukcji.Count(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1
							? przydzial.Produkcja.OdrzutyProdukcji.Single(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0m))),
							string.Format("{0:# ##0.000}",
							Zakres(((przydzial.NormaProdukcji != null && (przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki
						|| przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale)) && przydzial.Produkcja != null
							? przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
							: (przydzial.Produkcja == null ? przydzial.Ilosc : przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm)
							+ (przydzial.Produkcja != null && przydzial.Produkcja.OdrzutyProdukcji.Count(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1
							? przydzial.Produkcja.OdrzutyProdukcji.Single(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0)
							- przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
							.Sum(p => p.Ilosc) + przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.ZWMagazynuPomocniczego && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
							.Sum(p => p.Ilosc) - przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.DoMagazynuPomocniczego && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
							.Sum(p => p.Ilosc), 0m, (przydzial.Produkcja == null ? przydzial.Ilosc : przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm
							+ (przydzial.Produkcja != null && przydzial.Produkcja.OdrzutyProdukcji.Count(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1
							? przydzial.Produkcja.OdrzutyProdukcji.Single(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc : 0m))
							* skl.SkladnikKompletu.Masa),
							//Rezerwacja
							przydzial.Produkcja != null ? string.Format("{0:# ##0.000}",
							(przydzial.Hala.MagazynPomocniczy == null ? 0 : skl.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == przydzial.Hala.MagazynPomocniczy_Id)
							.Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)) :
							 string.Format("{0:# ##0.000}",
							(przydzial.Hala.MagazynPomocniczy == null ? 0 : skl.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == przydzial.Hala.MagazynPomocniczy_Id)
							.Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)),
							przydzial.Produkcja != null ? string.Format("{0:# ##0.000}",
							(skl.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == przydzial.Hala.MagazynWejscia_Id)
							.Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)) :
							 string.Format("{0:# ##0.000}",
							(skl.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == przydzial.Hala.MagazynWejscia_Id)
							.Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)),
							string.Format("{0:# ##0.000}", przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.DoMagazynuPomocniczego && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc))
							+ (przydzial.RuchyMagazynowe.Count(r => r.Rodzaj == RodzajRuchuMagazynowego.DoMagazynuPomocniczego && r.Status == StatusRuchuMagazynowego.TylkoZapisane &&
							r.PozycjeRuchuMagazynowego.Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc) > 0) == 0 ? "" : "*"),
							(przydzial.NormaProdukcji != null && (przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki
							|| przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
							? (przydzial.Produkcja != null && (przydzial.Produkcja.OdrzutyProdukcji.Count(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id) == 1) ? string.Format("{0:# ##0.000}",
							przydzial.Produkcja.OdrzutyProdukcji.Single(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc) : "-")
							: (przydzial.Produkcja != null ? string.Format("{0:# ##0.000}",
							(przydzial.Produkcja.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm)) : "-"),
							(przydzial.Produkcja != null && (przydzial.Produkcja.OdrzutyProdukcji.Count(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id) == 1) ? string.Format("{0:# ##0.000}",
							przydzial.Produkcja.OdrzutyProdukcji.Single(o =>
							o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Ilosc) : "-"),
							String.Format("{0:# ##0.000}",
							przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.ZWMagazynuPomocniczego && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc))
							+ (przydzial.RuchyMagazynowe.Count(r => r.Rodzaj == RodzajRuchuMagazynowego.ZWMagazynuPomocniczego && r.Status == StatusRuchuMagazynowego.TylkoZapisane &&
							r.PozycjeRuchuMagazynowego.Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc) > 0) == 0 ? "" : "*")
						});
						}

						// Once the assignment is Zakończone with a recorded production, the row is
						// checked as a final balance; otherwise it is coloured by how well issues
						// cover the requirement.
						if ((przydzial.StatusPrzydzialu == StatusPrzydzialu.Zakończone || przydzial.StatusPrzydzialu == StatusPrzydzialu.Zakończone) && przydzial.Produkcja != null)
						{
							// Planned use at closing: the Surowiec rejects when the norm corrects
							// only components, otherwise Produkcja.Ilosc times the component
							// ratio. Here przydzial.Ilosc plays no part.
							decimal planowaneZuzycie = (przydzial.NormaProdukcji != null && (przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki
								|| przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
								? przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
								: przydzial.Produkcja.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm;

							// Sums every ElementUszkodzony record for the item, unlike the grid
							// columns, which count damaged quantity only when exactly one such
							// record exists.
							decimal braki = przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id)
								.Sum(o => o.Ilosc);

							// Counts both direct issues to production and moves to the auxiliary
							// warehouse as material handed over, accepted movements only.
							decimal wydanoDoMon = przydzial.RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję
								|| r.Rodzaj == RodzajRuchuMagazynowego.DoMagazynuPomocniczego) && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
								.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
								.Sum(p => p.Ilosc);

							// Accepted returns from the auxiliary warehouse, subtracted from what
							// was handed over.
							decimal oddano=przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.ZWMagazynuPomocniczego && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
								.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
								.Sum(p => p.Ilosc);

							// Only a mismatch is marked; a balanced row keeps the default colour.
							// For example planned 6, damaged 1, handed over 5 + 3, returned 1
							// gives 7 = 7, so no colour.
							if(planowaneZuzycie+braki !=(wydanoDoMon-oddano))
								f_podsumowanie.Rows[f_podsumowanie.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 182, 193); // light pink
						}
						else
						{
							// Accepted issues to production only; moves to the auxiliary warehouse
							// are not counted in this branch.
							decimal wydano = przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);

							// Accepted returns from the auxiliary warehouse, which reduce the net
							// amount issued.
							decimal naStanowisku = przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.ZWMagazynuPomocniczego && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
							.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);

							// Same planned-use rule as the remaining column, without damaged
							// quantity: the Surowiec rejects with a correcting norm and a
							// production, otherwise the production quantity, or przydzial.Ilosc
							// before production, times the component ratio.
							decimal zuzyto = (przydzial.NormaProdukcji != null && (przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki
								|| przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale)) && przydzial.Produkcja != null
								? przydzial.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
								: (przydzial.Produkcja == null ? przydzial.Ilosc : przydzial.Produkcja.Ilosc) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm;

							// Green when the net issue already covers use; for example use 6,
							// issued 8, returned 1 gives 6 − 7 = −1 ≤ 0. Otherwise the row turns
							// yellow or pink depending on input-warehouse stock.
							if (zuzyto - (wydano - naStanowisku) <= 0) f_podsumowanie.Rows[f_podsumowanie.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightGreen;
							else
							{
								// Both branches compare the assignment's requirement, based on
								// przydzial.Ilosc, minus the accepted issues with the stock in the
								// input warehouse; the branch with no Produkcja below evaluates
								// the same comparisons.
								if (przydzial.Produkcja != null)
								{
									// Captured into a local so the stock filters below compare
									// against the input warehouse of the hall.
									int magId = przydzial.Hala.MagazynWejscia_Id;
									// Delivery-code filtering applies under the same condition
									// that chose the row's layout, so the colour matches the stock
									// shown in the row.
									if (skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
									{
										// For example requirement 6 with 2 already issued leaves
										// 4; yellow if the input warehouse holds at least 4
										// converted units for this delivery code, pink otherwise.
										if (przydzial.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm -
	   przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
	  .SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
	  .Sum(p => p.Ilosc) <= skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == magId
												&& s.KodDostawy == przydzial.PozycjaZlecenia.KodDostawy).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)
										{
											// Still to issue but coverable from the input
											// warehouse.
											f_podsumowanie.Rows[f_podsumowanie.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 240, 195); //light yellow
										}
										else f_podsumowanie.Rows[f_podsumowanie.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 182, 193); // light pink
									}
									else
									{
										// Same test against the component's total stock in the
										// input warehouse across all delivery codes.
										if (przydzial.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm -
										przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
										.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
										.Sum(p => p.Ilosc) <= skl.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == magId).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)
										{
											// Yellow here means the outstanding quantity fits
											// within the input warehouse's total stock.
											f_podsumowanie.Rows[f_podsumowanie.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 240, 195); //light yellow
										}
										else f_podsumowanie.Rows[f_podsumowanie.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 182, 193); // light pink

									}
								}
								else
								{
									// Input warehouse of the hall, used as in the branch with a
									// production.
									int magId = przydzial.Hala.MagazynWejscia_Id;
									// Chooses stock per delivery code or total stock, consistent
									// with the row's layout.
									if (skl.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
									{
										// Outstanding quantity (przydzial.Ilosc-based requirement
										// minus accepted issues) against the delivery-code stock
										// in the input warehouse, converted by PrzelicznikJm.
										if (przydzial.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm -
	   przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
	  .SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
	  .Sum(p => p.Ilosc) <= skl.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s => s.Magazyn_Id == magId
												&& s.KodDostawy == przydzial.PozycjaZlecenia.KodDostawy).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)
										{
											// Enough stock for this delivery code to finish
											// issuing.
											f_podsumowanie.Rows[f_podsumowanie.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 240, 195); //light yellow
										}
										else f_podsumowanie.Rows[f_podsumowanie.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 182, 193); // light pink
									}
									else
									{
										// Outstanding quantity against the component's total
										// input-warehouse stock, converted by PrzelicznikJm.
										if (przydzial.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm -
								przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
								.SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
								.Sum(p => p.Ilosc) <= skl.SkladnikKompletu.StanyMagazynowe.Where(s => s.Magazyn_Id == magId).Sum(s => s.Stan) * skl.SkladnikKompletu.PrzelicznikJm)
										{
											// Enough total stock in the input warehouse to finish
											// issuing.
											f_podsumowanie.Rows[f_podsumowanie.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 240, 195); //light yellow
										}
										else f_podsumowanie.Rows[f_podsumowanie.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 245, 182, 193); // light pink

									}

								}
							}
						}
					}
				}
				#endregion
			}
		}

		#endregion
	}
}
