/*
 * Loads a planning tree branch on demand. When a worker's workstation node or a brigade's
 * "Przydziały na brygadzie:" label is expanded for the first time, it fetches that station's
 * assignments from generatorBloczkow and adds one child row per assignment. For workstations the
 * children are grouped in order: queued, in progress, finished, then piecework assignments, with a
 * text row when there is nothing to show or generation failed. A wait form is shown while loading,
 * and row painting is suspended between BeginUpdate and EndUpdate. Each row carries its assignment
 * in Tag and gets state and flag icons from the settings and the assignment's mode status.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adWspolne;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraScheduler.Extensions;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraWaitForm;
using NexoSfera;
using Produkcja;
using Produkcja.Interfejs.Kierownictwo;
using Produkcja.Interfejs.Kierownictwo.Harmonogram30;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.UstawieniaProdukcja;
using System;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class Z_Harmonogram30 : UserControl, IZakladkaNV
    {
		/// <summary>
		/// Fills an expanded workstation or brigade node with its assignments
		/// </summary>
		private void f_przydzialy_BeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
		{
			// The settings are read once per expand and shared by every row built below. A change
			// in the settings takes effect only on the next expand that actually reloads a node.
			var trybyZP = Ustawienia.Handler.ParametryOgolne.TrybyZP;
			// When true, each row without a higher-priority state icon is checked for raw material
			// availability, and gets icon 0 when something is missing.
			var iksy = Ustawienia.Handler.ParametryZaopatrzenie.IkonaSkladnikowNaHarmonogramie;
			// When true, progress comes from pallet quantities instead of worked time, and the
			// worked-time sum is skipped (set to 0).
			var nieUwzgledniajIloscGotowej = Ustawienia.Handler.ParametryOgolne.IloscGotowaHarmonogramu;
			// When true, the item symbol and " - " are put before the item name in column 1.
			var pokazSymboleTowarow = Ustawienia.Handler.ParametryOgolne.PokazSymbolNaHarmonogramie;

			// Untagged nodes are never loaded here. A placeholder child with a null Tag is what
			// lets a node show an expand arrow before it has real children.
			if (e.Node.Tag != null)
			{
				// Loads only a worker's workstation that has no children or only the null-tagged
				// placeholder. Once real rows (tagged with an assignment or "tabulator") exist,
				// later expands keep them and do not query again.
				if (e.Node.Tag is Stanowisko && (((Stanowisko)e.Node.Tag).Rola == Rola.Pracownik && (e.Node.Nodes.Count == 0 || (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null))))
				{
					var st = (Stanowisko)e.Node.Tag;

					if (st.Rola == Rola.Pracownik)
					{
						#region Przydziały Stanowiska

						bool blad;

						// Any wait form that is already visible is closed first, so only one is
						// shown. Failures are swallowed so that a splash problem never blocks
						// loading.
						try
						{
							if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
								SplashScreenManager.CloseForm();
						}
						catch { }

						// Shows a non-blocking wait form titled with the worker. If it fails,
						// loading still goes on without it.
						try
						{
							var spw = typeof(DemoWaitForm);
							SplashScreenManager.ShowForm(this, spw, false, false);
							SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
							SplashScreenManager.Default.SetWaitFormDescription("Odświeżanie: " + st.Pracownik.ToString());
						}
						catch { }

						// In this branch the role is Pracownik, so the workstation query runs.
						// blad reports a generation failure and later picks between the "no
						// assignments" row and the error row.
						var przydzialy = st.Rola == Rola.Pracownik ? generatorBloczkow.Buffor_przydzialyStanowisk(out blad, st.Id, false, null, null, this.FindForm()) : generatorBloczkow.Buffor_przydzialyBrygad(out blad, st.Id, false, null, null);

						// Stops the tree from repainting while many rows are added. Every path
						// through this branch reaches the matching EndUpdate further down.
						f_przydzialy.BeginUpdate();

						try
						{
							// Removes the placeholder child so that only real assignment rows
							// remain.
							e.Node.Nodes.Clear();
						}
						catch { }
						// Queued assignments come first, in NumerPorzadkowy order. The loops that
						// follow add in-progress and finished rows after them, so the tree order
						// is queued, in progress, finished.
						foreach (var przydzial in przydzialy.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce)
							.OrderBy(p => p.NumerPorzadkowy).ToList())
						{
							decimal sumasekund;

							// Worked seconds: the length of every closed saved block (Id > 0),
							// plus the time from each open block's start to the server's current
							// time. For example, closed blocks of 600 s and 300 s plus an open
							// block started 120 s ago give 1020.
							sumasekund = nieUwzgledniajIloscGotowej ? 0 : ((decimal)przydzial.Bloczki.Where(b => b.Id > 0 && b.Status == StatusBloczka.Zamknięty).Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds) +
							(decimal)przydzial.Bloczki.Where(b => b.Id > 0 && b.Status == StatusBloczka.Otwarty).Sum(b =>
								(Program.BazaProdukcji.CzasSerwera(false) - b.Data_Od).TotalSeconds));

							// Columns by position: 0 assignment text; 1 item name with optional
							// symbol and " [KodDostawy]" when that code is not empty; 2 earliest
							// block start; 3 latest block end ("-" when there are no blocks); 4
							// quantity to three decimals, with "*" when Sparowany is set; 5
							// quantity times product mass (0 if the product is not found); 6
							// status text; 7 released-from-queue flag; 8 piecework flag; 9
							// progress percent; 10 due date from the item, otherwise from its
							// order; 11 extra info plus the machine state if one is set.
							var n = e.Node.Nodes.Add(new object[] {

                                                            przydzial.ToString(),
															(pokazSymboleTowarow ? przydzial.PozycjaZlecenia.Symbol + " - " : "") + przydzial.PozycjaZlecenia.Nazwa + (przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + przydzial.PozycjaZlecenia.KodDostawy + "]"),
                                                            przydzial.Bloczki.Count == 0 ? "-" : (object)przydzial.Bloczki.OrderBy(b => b.Data_Od).First().Data_Od,
                                                            przydzial.Bloczki.Count == 0 ? "-" : (object)przydzial.Bloczki.OrderByDescending(b => b.Data_Do).First().Data_Do,
                                                            (przydzial.Sparowany != null ? "*" : "") + String.Format("{0:# ##0.000}", przydzial.Ilosc),
                                                            przydzial.Ilosc * (generatorBloczkow.buffor.GetTowarGT(przydzial.PozycjaZlecenia.IdTw_Sub) == null ? 0 : generatorBloczkow.buffor.GetTowarGT(przydzial.PozycjaZlecenia.IdTw_Sub).Masa),
                                                            ExStatusPrzydziału.GetNapis(przydzial.StatusPrzydzialu),
                                                            przydzial.FlagaUwonienia == FlagaUwonieniaPrzydzialu.UwolnionyZKolejki,
                                                            przydzial.Akordowy,
															(!(nieUwzgledniajIloscGotowej) ? (decimal)(sumasekund >= ((decimal)przydzial.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, przydzial.PasujeStanMaszyny)) ? 100 : (int)((sumasekund / ((decimal)przydzial.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, przydzial.PasujeStanMaszyny))) * 100)) : Math.Min(100, (decimal)przydzial.Palety.Sum(p => p.Ilosc) / przydzial.Ilosc * 100)),

                                                            (przydzial.PozycjaZlecenia.TerminPozycji != null ? przydzial.PozycjaZlecenia.TerminPozycji.Value : generatorBloczkow.buffor.GetZlecenie(przydzial.PozycjaZlecenia.Zlecenie_Id).Termin).ToString("dd.MM.yy"),

                                                            przydzial.DodatkoweInfo + ((przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.StanMaszyny.Trim() != "") ? " (Stan: " + przydzial.NormaProdukcji.StanMaszyny.Trim() + ")" : "")

														});
							// The assignment in Tag is what makes this row count as loaded in the
							// expand check above.
							n.Tag = przydzial;
							// State icons have a priority. Suspended (3) wins, then missing raw
							// materials (0), then materials ordered (2), then materials not
							// ordered (1). Each later check runs only while the index is still -1,
							// which means no icon.
							n.StateImageIndex = -1;
							// The mode statuses are ignored when the mode setting is TylkoProsty.
							// In that case only the raw material check can set an icon.
							if (trybyZP != DostepneTrybyZP.TylkoProsty && przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.Wstrzymany)
								n.StateImageIndex = 3;
							// The raw material check runs only when the row is not suspended. It
							// leaves -1 when all materials are present and sets 0 when they are
							// not.
							if (iksy && n.StateImageIndex == -1)
								n.StateImageIndex = generatorBloczkow.CzySaWszystkieSurowcePrzydzialu(przydzial, st) ? -1 : 0;
							// Checked only when no earlier icon was set, so a suspended row or one
							// missing materials never shows icon 2.
							if (trybyZP != DostepneTrybyZP.TylkoProsty && n.StateImageIndex == -1 && przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.SurowceWMagazynieZamowione)
								n.StateImageIndex = 2;
							// The last fallback icon, again only when nothing above set one.
							if (trybyZP != DostepneTrybyZP.TylkoProsty && n.StateImageIndex == -1 && przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.SurowceWMagazynieNiezamowione)
								n.StateImageIndex = 1;
							// Maps the assignment's own flag to an image index. A flag that is not
							// in FlagaIdFlagaIndex throws, the exception is swallowed, and the row
							// keeps its default images.
							try
							{
								n.SelectImageIndex = FlagaIdFlagaIndex[przydzial.FlagaWlasna_Id];
								n.ImageIndex = FlagaIdFlagaIndex[przydzial.FlagaWlasna_Id];
							}
							catch { }
						}

						//Rozpoczęty
						foreach (var przydzial in przydzialy.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.W_tolku)
							.OrderBy(p => p.NumerPorzadkowy).ToList())
						{
							// In-progress rows are built the same way as queued rows, including
							// the live worked-time sum and progress. Only the status filter
							// differs.
							decimal sumasekund;

							// The same worked-seconds rule as for queued rows. An open block keeps
							// counting up to the server time read at the moment the row is built.
							sumasekund = nieUwzgledniajIloscGotowej ? 0 : ((decimal)przydzial.Bloczki.Where(b => b.Id > 0 && b.Status == StatusBloczka.Zamknięty).Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds) +
							(decimal)przydzial.Bloczki.Where(b => b.Id > 0 && b.Status == StatusBloczka.Otwarty).Sum(b =>
								(Program.BazaProdukcji.CzasSerwera(false) - b.Data_Od).TotalSeconds));

							// The same column layout as the queued rows, so the two groups line up
							// in the grid.
							var n = e.Node.Nodes.Add(new object[] {

                                                            przydzial.ToString(),
															(pokazSymboleTowarow ? przydzial.PozycjaZlecenia.Symbol + " - " : "") + przydzial.PozycjaZlecenia.Nazwa + (przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + przydzial.PozycjaZlecenia.KodDostawy + "]"),
                                                            przydzial.Bloczki.Count == 0 ? "-" : (object)przydzial.Bloczki.OrderBy(b => b.Data_Od).First().Data_Od,
                                                            przydzial.Bloczki.Count == 0 ? "-" : (object)przydzial.Bloczki.OrderByDescending(b => b.Data_Do).First().Data_Do,
                                                            (przydzial.Sparowany != null ? "*" : "") + String.Format("{0:# ##0.000}", przydzial.Ilosc),
                                                            przydzial.Ilosc * (generatorBloczkow.buffor.GetTowarGT(przydzial.PozycjaZlecenia.IdTw_Sub) == null ? 0 : generatorBloczkow.buffor.GetTowarGT(przydzial.PozycjaZlecenia.IdTw_Sub).Masa),
                                                            ExStatusPrzydziału.GetNapis(przydzial.StatusPrzydzialu),
                                                            przydzial.FlagaUwonienia == FlagaUwonieniaPrzydzialu.UwolnionyZKolejki,
                                                            przydzial.Akordowy,
															(!(nieUwzgledniajIloscGotowej) ? (decimal)(sumasekund >= ((decimal)przydzial.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, przydzial.PasujeStanMaszyny)) ? 100 : (int)((sumasekund / ((decimal)przydzial.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, przydzial.PasujeStanMaszyny))) * 100)) : Math.Min(100, (decimal)przydzial.Palety.Sum(p => p.Ilosc) / przydzial.Ilosc * 100)),

                                                            (przydzial.PozycjaZlecenia.TerminPozycji != null ? przydzial.PozycjaZlecenia.TerminPozycji.Value : generatorBloczkow.buffor.GetZlecenie(przydzial.PozycjaZlecenia.Zlecenie_Id).Termin).ToString("dd.MM.yy"),

                                                            przydzial.DodatkoweInfo + ((przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.StanMaszyny.Trim() != "") ? " (Stan: " + przydzial.NormaProdukcji.StanMaszyny.Trim() + ")" : "")

														});
							// The same icon priority and flag mapping as the queued rows.
							n.Tag = przydzial;
							n.StateImageIndex = -1;
							if (trybyZP != DostepneTrybyZP.TylkoProsty && przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.Wstrzymany)
								n.StateImageIndex = 3;
							if (iksy && n.StateImageIndex == -1)
								n.StateImageIndex = generatorBloczkow.CzySaWszystkieSurowcePrzydzialu(przydzial, st) ? -1 : 0;
							if (trybyZP != DostepneTrybyZP.TylkoProsty && n.StateImageIndex == -1 && przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.SurowceWMagazynieZamowione)
								n.StateImageIndex = 2;
							if (trybyZP != DostepneTrybyZP.TylkoProsty && n.StateImageIndex == -1 && przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.SurowceWMagazynieNiezamowione)
								n.StateImageIndex = 1;
							try
							{
								n.SelectImageIndex = FlagaIdFlagaIndex[przydzial.FlagaWlasna_Id];
								n.ImageIndex = FlagaIdFlagaIndex[przydzial.FlagaWlasna_Id];
							}
							catch { }
						}

						//Zakończony i inne
						foreach (var przydzial in przydzialy.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.Zakończone || p.StatusPrzydzialu == StatusPrzydzialu.ZakonczonyAnulowany || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone).OrderBy(p => p.NumerPorzadkowy).ToList())
						{
							// Finished rows show a fixed progress of 0 in column 9. No worked time
							// is computed for them.
							var n = e.Node.Nodes.Add(new object[] {

                                                            przydzial.ToString(),
															(pokazSymboleTowarow ? przydzial.PozycjaZlecenia.Symbol + " - " : "") + przydzial.PozycjaZlecenia.Nazwa + (przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + przydzial.PozycjaZlecenia.KodDostawy + "]"),
                                                            przydzial.Bloczki.Count == 0 ? "-" : (object)przydzial.Bloczki.OrderBy(b => b.Data_Od).First().Data_Od,
                                                            przydzial.Bloczki.Count == 0 ? "-" : (object)przydzial.Bloczki.OrderByDescending(b => b.Data_Do).First().Data_Do,
                                                            (przydzial.Sparowany != null ? "*" : "") + String.Format("{0:# ##0.000}", przydzial.Ilosc),
                                                            przydzial.Ilosc * (generatorBloczkow.buffor.GetTowarGT(przydzial.PozycjaZlecenia.IdTw_Sub) == null ? 0 : generatorBloczkow.buffor.GetTowarGT(przydzial.PozycjaZlecenia.IdTw_Sub).Masa),
                                                            ExStatusPrzydziału.GetNapis(przydzial.StatusPrzydzialu),
                                                            przydzial.FlagaUwonienia == FlagaUwonieniaPrzydzialu.UwolnionyZKolejki,
                                                            przydzial.Akordowy,
                                                            0,

                                                            (przydzial.PozycjaZlecenia.TerminPozycji != null ? przydzial.PozycjaZlecenia.TerminPozycji.Value : generatorBloczkow.buffor.GetZlecenie(przydzial.PozycjaZlecenia.Zlecenie_Id).Termin).ToString("dd.MM.yy"),

                                                            przydzial.DodatkoweInfo + ((przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.StanMaszyny.Trim() != "") ? " (Stan: " + przydzial.NormaProdukcji.StanMaszyny.Trim() + ")" : "")

														});
							// Finished rows get icons by the same priority rules as the active
							// ones.
							n.Tag = przydzial;
							n.StateImageIndex = -1;
							if (trybyZP != DostepneTrybyZP.TylkoProsty && przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.Wstrzymany)
								n.StateImageIndex = 3;
							if (iksy && n.StateImageIndex == -1)
								n.StateImageIndex = generatorBloczkow.CzySaWszystkieSurowcePrzydzialu(przydzial, st) ? -1 : 0;
							if (trybyZP != DostepneTrybyZP.TylkoProsty && n.StateImageIndex == -1 && przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.SurowceWMagazynieZamowione)
								n.StateImageIndex = 2;
							if (trybyZP != DostepneTrybyZP.TylkoProsty && n.StateImageIndex == -1 && przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.SurowceWMagazynieNiezamowione)
								n.StateImageIndex = 1;
							try
							{
								n.SelectImageIndex = FlagaIdFlagaIndex[przydzial.FlagaWlasna_Id];
								n.ImageIndex = FlagaIdFlagaIndex[przydzial.FlagaWlasna_Id];
							}
							catch { }
						}

						#region Akordowe

						// When at least one non-piecework assignment exists, the station node's
						// own columns 2 and 3 show the earliest start and latest end across the
						// blocks of every fetched assignment, piecework ones included.
						if (przydzialy.Count(p => !p.Akordowy) > 0)
						{
							// Uses "-" when no assignment has any block, so First() is never
							// called on an empty sequence.
							e.Node.SetValue(2, przydzialy.SelectMany(p => p.Bloczki).Count() == 0 ? "-" : (object)przydzialy.SelectMany(p => p.Bloczki).OrderBy(b => b.Data_Od).First().Data_Od);
							e.Node.SetValue(3, przydzialy.SelectMany(p => p.Bloczki).Count() == 0 ? "-" : (object)przydzialy.SelectMany(p => p.Bloczki).OrderByDescending(b => b.Data_Do).First().Data_Do);
						}
						else
							if (!blad)
						{
							// Reached only when there is no non-piecework assignment and blad is
							// false. The "(brak przydziałów)" row is added only under the Bez or
							// Wszystkie setting and a task mode other than Ciągły.
							if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoKolejkowe || Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.Wszystkie)
							{
								// Stations in TylkoAkordowe task mode get no "(brak przydziałów)"
								// row here. Their empty state is left to the piecework section
								// below.
								if (st.TrybZadan != TrybZadan.TylkoAkordowe)
								{
									// The "tabulator" tag marks this as a text-only row, and it
									// also stops the next expand from reloading the node.
									var n = e.Node.Nodes.Add(new object[] { "(brak przydziałów)", " " });
									n.Tag = "tabulator";
								}
							}
						}
						else
						{
							// Shown only when assignment generation reported failure and no
							// non-piecework assignment was returned.
							var n = e.Node.Nodes.Add(new object[] { "(błąd generowania Przydziałów Pracownika - sprzwdź Harmonogram pracy lub ustawienia w bazie Kadrowej)", " " });
							n.Tag = "tabulator";
						}

						// The piecework section is added after all non-piecework rows, so it
						// always appears at the bottom of the station's children.
						if (przydzialy.Count(p => p.Akordowy) > 0)
						{
							// The header is considered when non-piecework assignments exist, or
							// when the setting is TylkoKolejkowe or Wszystkie. For example, a
							// station with only piecework rows under the TylkoAkordowe setting
							// gets no header.
							if (!(przydzialy.Count(p => !p.Akordowy) <= 0 && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != RodzajePrzydzialow.TylkoKolejkowe) ||
							Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.Wszystkie)
							{
								// A TylkoAkordowe station with no non-piecework assignments shows
								// its piecework rows with no header above them.
								if (przydzialy.Count(p => !p.Akordowy) == 0 && st.TrybZadan == TrybZadan.TylkoAkordowe)
								{
								}
								else
								{
									// A text-only header row. The "tabulator" tag keeps it from
									// being treated as an assignment.
									var n = e.Node.Nodes.Add(new object[] { "Przydziały akordowe:", " " });
									n.Tag = "tabulator";
								}
							}

							//Rozpoczęty
							foreach (var przydzial in przydzialy.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce).OrderBy(p => p.NumerPorzadkowy).ToList())
							{
								// Queued piecework rows use the planned start, and the planned end
								// is the start plus the norm seconds for the machine state at
								// start. Progress is the elapsed time since start over the norm,
								// divided by at least 1 second, truncated and capped at 100. For
								// example, 1800 s against 3600 s gives 50.
								var n = e.Node.Nodes.Add(new object[] {

                                                            przydzial.ToString(),
															(pokazSymboleTowarow ? przydzial.PozycjaZlecenia.Symbol + " - " : "") + przydzial.PozycjaZlecenia.Nazwa + (przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + przydzial.PozycjaZlecenia.KodDostawy + "]"),
                                                            przydzial.DataStartu,
                                                            przydzial.DataStartu.AddSeconds((double)przydzial.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, przydzial.StanMaszynyPrzyStarcie)),
                                                            (przydzial.Sparowany != null ? "*" : "") + String.Format("{0:# ##0.000}", przydzial.Ilosc),
                                                            przydzial.Ilosc * (generatorBloczkow.buffor.GetTowarGT(przydzial.PozycjaZlecenia.IdTw_Sub) == null ? 0 : generatorBloczkow.buffor.GetTowarGT(przydzial.PozycjaZlecenia.IdTw_Sub).Masa),
                                                            ExStatusPrzydziału.GetNapis(przydzial.StatusPrzydzialu),
                                                            przydzial.FlagaUwonienia == FlagaUwonieniaPrzydzialu.UwolnionyZKolejki,
                                                            przydzial.Akordowy,
                                                            (!(nieUwzgledniajIloscGotowej) ? (decimal)(Math.Min(100, (int)((Program.BazaProdukcji.CzasSerwera(false) - przydzial.DataStartu).TotalSeconds / Math.Max(1, przydzial.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, przydzial.StanMaszynyPrzyStarcie)) * 100))) : Math.Min(100, (decimal)przydzial.Palety.Sum(p => p.Ilosc) / przydzial.Ilosc * 100)),

                                                            (przydzial.PozycjaZlecenia.TerminPozycji != null ? przydzial.PozycjaZlecenia.TerminPozycji.Value : generatorBloczkow.buffor.GetZlecenie(przydzial.PozycjaZlecenia.Zlecenie_Id).Termin).ToString("dd.MM.yy"),

                                                            przydzial.DodatkoweInfo + ((przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.StanMaszyny.Trim() != "") ? " (Stan: " + przydzial.NormaProdukcji.StanMaszyny.Trim() + ")" : "")

														});
								// The same icon priority and flag mapping as the non-piecework
								// rows.
								n.Tag = przydzial;
								n.StateImageIndex = -1;
								if (trybyZP != DostepneTrybyZP.TylkoProsty && przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.Wstrzymany)
									n.StateImageIndex = 3;
								if (iksy && n.StateImageIndex == -1)
									n.StateImageIndex = generatorBloczkow.CzySaWszystkieSurowcePrzydzialu(przydzial, st) ? -1 : 0;
								if (trybyZP != DostepneTrybyZP.TylkoProsty && n.StateImageIndex == -1 && przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.SurowceWMagazynieZamowione)
									n.StateImageIndex = 2;
								if (trybyZP != DostepneTrybyZP.TylkoProsty && n.StateImageIndex == -1 && przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.SurowceWMagazynieNiezamowione)
									n.StateImageIndex = 1;
								try
								{
									n.SelectImageIndex = FlagaIdFlagaIndex[przydzial.FlagaWlasna_Id];
									n.ImageIndex = FlagaIdFlagaIndex[przydzial.FlagaWlasna_Id];
								}
								catch { }
							}

							//Zakończony i inne
							foreach (var przydzial in przydzialy.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.Zakończone || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone || p.StatusPrzydzialu == StatusPrzydzialu.Zakończone).OrderBy(p => p.NumerPorzadkowy).ToList())
							{
								// Finished rows in this section show the norm time as "Czas: "
								// text in column 2, an empty end column and progress 0.
								var n = e.Node.Nodes.Add(new object[] {

                                                            przydzial.ToString(),
															(pokazSymboleTowarow ? przydzial.PozycjaZlecenia.Symbol + " - " : "") + przydzial.PozycjaZlecenia.Nazwa + (przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + przydzial.PozycjaZlecenia.KodDostawy + "]"),
                                                            "Czas: " + przydzial.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, przydzial.PasujeStanMaszyny).HHmmss(),
                                                            null,
                                                            (przydzial.Sparowany != null ? "*" : "") + String.Format("{0:# ##0.000}", przydzial.Ilosc),
                                                            przydzial.Ilosc * (generatorBloczkow.buffor.GetTowarGT(przydzial.PozycjaZlecenia.IdTw_Sub) == null ? 0 : generatorBloczkow.buffor.GetTowarGT(przydzial.PozycjaZlecenia.IdTw_Sub).Masa),
                                                            ExStatusPrzydziału.GetNapis(przydzial.StatusPrzydzialu),
                                                            przydzial.FlagaUwonienia == FlagaUwonieniaPrzydzialu.UwolnionyZKolejki,
                                                            przydzial.Akordowy,
                                                            0,

                                                            (przydzial.PozycjaZlecenia.TerminPozycji != null ? przydzial.PozycjaZlecenia.TerminPozycji.Value : generatorBloczkow.buffor.GetZlecenie(przydzial.PozycjaZlecenia.Zlecenie_Id).Termin).ToString("dd.MM.yy"),

                                                             przydzial.DodatkoweInfo + ((przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.StanMaszyny.Trim() != "") ? " (Stan: " + przydzial.NormaProdukcji.StanMaszyny.Trim() + ")" : "")
														});
								// Icons follow the same priority rules as every other assignment
								// row.
								n.Tag = przydzial;
								n.StateImageIndex = -1;
								if (trybyZP != DostepneTrybyZP.TylkoProsty && przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.Wstrzymany)
									n.StateImageIndex = 3;
								if (iksy && n.StateImageIndex == -1)
									n.StateImageIndex = generatorBloczkow.CzySaWszystkieSurowcePrzydzialu(przydzial, st) ? -1 : 0;
								if (trybyZP != DostepneTrybyZP.TylkoProsty && n.StateImageIndex == -1 && przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.SurowceWMagazynieZamowione)
									n.StateImageIndex = 2;
								if (trybyZP != DostepneTrybyZP.TylkoProsty && n.StateImageIndex == -1 && przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.SurowceWMagazynieNiezamowione)
									n.StateImageIndex = 1;
								try
								{
									n.SelectImageIndex = FlagaIdFlagaIndex[przydzial.FlagaWlasna_Id];
									n.ImageIndex = FlagaIdFlagaIndex[przydzial.FlagaWlasna_Id];
								}
								catch { }
							}
						}
						else
						{
							// When there are no piecework assignments, the "(brak przydziałów)"
							// row is added only under the TylkoAkordowe setting. The
							// TylkoKolejkowe and Wszystkie cases are handled by the non-piecework
							// section above.
							if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe)
							{
								var n = e.Node.Nodes.Add(new object[] { "(brak przydziałów)", " " });
								n.Tag = "tabulator";
							}
						}

						#endregion

						#region Estymacja

						if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe ||
							st.TrybZadan == TrybZadan.TylkoAkordowe)
						{
							generatorBloczkow.PrzyblizoneCzasy = null;

							if (generatorBloczkow.PrzyblizoneCzasy != null && generatorBloczkow.PrzyblizoneCzasy.Count(c => c.Item1 == st.Id) > 0)
								e.Node.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasy.First(p => p.Item1 == st.Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasy.First(p => p.Item1 == st.Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());
						}
						else
						{
							if (przydzialy.Count(p => !p.Akordowy) == 0)
							{
								generatorBloczkow.PrzyblizoneCzasyKolejkowe = null;

								if (generatorBloczkow.PrzyblizoneCzasyKolejkowe != null && generatorBloczkow.PrzyblizoneCzasyKolejkowe.Count(c => c.Item1 == st.Id) > 0)
									e.Node.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(p => p.Item1 == st.Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(p => p.Item1 == st.Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());
							}
						}

						#endregion

						// Ends the update started before the child nodes were cleared, so the tree
						// repaints once with every new row in place.
						f_przydzialy.EndUpdate();

						#endregion

						// The wait form is closed after loading. If closing fails, the error is
						// swallowed.
						try
						{
							if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
								SplashScreenManager.CloseForm();
						}
						catch { }
					}
				}

				// A brigade label matches only when its tag holds a Brygadzista station, the tag's
				// ToString equals "tabulator", and cell 0 is that exact string instance. The
				// object == compares references, not text.
				if (e.Node.Tag is Tuple2<String, Stanowisko> && ((Tuple2<String, Stanowisko>)e.Node.Tag).Item2.Rola == Rola.Brygadzista && (e.Node.Tag.ToString() == "tabulator" && e.Node[0] == (object)"Przydziały na brygadzie:"))
				{
					// The brigade's station comes from Item2 of the label's tag, not from the
					// label text.
					var st = ((Tuple2<String, Stanowisko>)e.Node.Tag).Item2;

					// The same first-load rule as for workstations: nothing runs once the label
					// has real tagged children.
					if (st.Rola == Rola.Brygadzista && (e.Node.Nodes.Count == 0 || (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null)))
					{
						bool blad;

						try
						{
							if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
								SplashScreenManager.CloseForm();
						}
						catch { }

						try
						{
							var spw = typeof(DemoWaitForm);
							SplashScreenManager.ShowForm(this, spw, false, false);
							SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
							SplashScreenManager.Default.SetWaitFormDescription("Odświeżanie: " + st.Nazwa);
						}
						catch { }

						// Suspends repainting for the brigade rows. It is paired with the
						// EndUpdate after the loop.
						f_przydzialy.BeginUpdate();

						try
						{
							e.Node.Nodes.Clear();
						}
						catch { }

						// blad is not read in this branch. An empty result leaves the label with no
						// children, so the next expand loads it again.
						var przydzialy = generatorBloczkow.Buffor_przydzialyBrygad(out blad, st.Id, false, null, null);

						// Every brigade assignment except those still DoPrzygotowania is listed in
						// NumerPorzadkowy order. There is no grouping by status.
						foreach (var przydzial in przydzialy.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.DoPrzygotowania).OrderBy(p => p.NumerPorzadkowy).ToList())
						{
							// Brigade rows show the norm time computed with an empty machine state
							// as "Czas: " text, no end time and progress 0. The other columns
							// match the workstation rows.
							var n = e.Node.Nodes.Add(new object[] {

                                                            przydzial.ToString(),
															(pokazSymboleTowarow ? przydzial.PozycjaZlecenia.Symbol + " - " : "") + przydzial.PozycjaZlecenia.Nazwa + (przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + przydzial.PozycjaZlecenia.KodDostawy + "]"),
                                                            "Czas: " + przydzial.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, "").HHmmss(),
                                                            null,
                                                            (przydzial.Sparowany != null ? "*" : "") + String.Format("{0:# ##0.000}", przydzial.Ilosc),
                                                            przydzial.Ilosc * (generatorBloczkow.buffor.GetTowarGT(przydzial.PozycjaZlecenia.IdTw_Sub) == null ? 0 : generatorBloczkow.buffor.GetTowarGT(przydzial.PozycjaZlecenia.IdTw_Sub).Masa),
                                                            ExStatusPrzydziału.GetNapis(przydzial.StatusPrzydzialu),
                                                            przydzial.FlagaUwonienia == FlagaUwonieniaPrzydzialu.UwolnionyZKolejki,
                                                            przydzial.Akordowy,
                                                            0,

                                                            (przydzial.PozycjaZlecenia.TerminPozycji != null ? przydzial.PozycjaZlecenia.TerminPozycji.Value : generatorBloczkow.buffor.GetZlecenie(przydzial.PozycjaZlecenia.Zlecenie_Id).Termin).ToString("dd.MM.yy"),

                                                             przydzial.DodatkoweInfo + ((przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.StanMaszyny.Trim() != "") ? " (Stan: " + przydzial.NormaProdukcji.StanMaszyny.Trim() + ")" : "")
														});
							// Brigade rows get icons by the same priority rules. The raw material
							// check uses the brigade's own station.
							n.Tag = przydzial;
							n.StateImageIndex = -1;
							if (trybyZP != DostepneTrybyZP.TylkoProsty && przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.Wstrzymany)
								n.StateImageIndex = 3;
							if (iksy && n.StateImageIndex == -1)
								n.StateImageIndex = generatorBloczkow.CzySaWszystkieSurowcePrzydzialu(przydzial, st) ? -1 : 0;
							if (trybyZP != DostepneTrybyZP.TylkoProsty && n.StateImageIndex == -1 && przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.SurowceWMagazynieZamowione)
								n.StateImageIndex = 2;
							if (trybyZP != DostepneTrybyZP.TylkoProsty && n.StateImageIndex == -1 && przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.SurowceWMagazynieNiezamowione)
								n.StateImageIndex = 1;
							try
							{
								n.SelectImageIndex = FlagaIdFlagaIndex[przydzial.FlagaWlasna_Id];
								n.ImageIndex = FlagaIdFlagaIndex[przydzial.FlagaWlasna_Id];
							}
							catch { }
						}

						// Ends the update, so the new brigade rows are painted together.
						f_przydzialy.EndUpdate();

						// Closes the brigade wait form. Any failure is ignored, as it is when the
						// form is shown.
						try
						{
							if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
								SplashScreenManager.CloseForm();
						}
						catch { }
					}
				}
			}
		}
	}
}
