/*
 * Builds the list of workstations, and workstation pairs, that the assignment form offers for a
 * new assignment, and shows for each one when the work could start or roughly how long it would
 * take. For every candidate, a trial Przydział is built from the form's current quantity and
 * piecework flag and passed to generatorBloczkow, which fills its Bloczki and its PrzyblizoneCzasy
 * list. One row per candidate is then loaded into the f_pracownik2 lookup. The columns shown
 * depend on f_akordowy. The user's earlier choice in the lookup is kept if it can be read back as
 * an int.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adWspolne;
using adKontrolki;
using adLicencja;
using DevExpress.XtraEditors;
using NexoSfera;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using zenmeLor;
using bravaFen;
using DevExpress.XtraEditors.Repository;
using System.Drawing;
using DevExpress.XtraLayout;
using adBazaProdukcja;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30 {
	public partial class F_NowyPrzydzial : Form {
		/// <summary>
		/// Rebuilds the f_pracownik2 lookup from the form's fields przydzial, pozycja, stanowiska
		/// and pary, which are read here but not changed. Each non-null source runs its own branch,
		/// so when both are set the pozycja branch runs second and its table replaces the first
		/// one. Values must be read from f_akordowy and f_ilosc before this call, because every
		/// trial assignment is built from them.
		/// </summary>
		void WstawPracownikow() {
			// Branch for an existing assignment: every workstation is offered with the same order
			// position, hall and quantity, but pairs are not offered here.
			if(przydzial != null) {
				// -1 means no earlier choice. A null EditValue becomes -1, and a value that fails
				// the int cast also leaves -1 because the exception is swallowed.
				int pracownikIdx = -1;
				try {
					pracownikIdx = (int)(f_pracownik2.ValueControl.EditValue ?? -1);
				} catch {
				}
				List<PracownikDoWyboru> l = new List<PracownikDoWyboru>();

				foreach(Stanowisko st in this.stanowiska) {
					// Status rule, kept the same in every trial assignment: preparation is
					// required when the norm's RodzajPrzygotowania, or the hand-set
					// RodzajPrzygotowania_z_reki if there is no norm, is Wymaga, WymagaBezMM,
					// WymagaProste or WymagaProsteBezMM. Piecework then gives
					// Akord_DoPrzygotowania, otherwise Spauzowane; time work gives
					// DoPrzygotowania, otherwise W_kolejce.
					Przydział przydzialDodac = new Przydział(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) {
						PozycjaZlecenia = przydzial.PozycjaZlecenia,
						StatusPrzydzialu = f_akordowy.Value ?
											(
											(przydzial.PozycjaZlecenia.NormaProdukcji != null && przydzial.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) ||
											(przydzial.PozycjaZlecenia.NormaProdukcji == null && przydzial.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
											(przydzial.PozycjaZlecenia.NormaProdukcji != null && przydzial.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) ||
											(przydzial.PozycjaZlecenia.NormaProdukcji == null && przydzial.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
											(przydzial.PozycjaZlecenia.NormaProdukcji != null && przydzial.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) ||
											(przydzial.PozycjaZlecenia.NormaProdukcji == null && przydzial.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
											(przydzial.PozycjaZlecenia.NormaProdukcji != null && przydzial.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) ||
											(przydzial.PozycjaZlecenia.NormaProdukcji == null && przydzial.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)
											) ? StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.Spauzowane
											: 
											(
											(przydzial.PozycjaZlecenia.NormaProdukcji != null && przydzial.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) ||
											(przydzial.PozycjaZlecenia.NormaProdukcji == null && przydzial.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
											(przydzial.PozycjaZlecenia.NormaProdukcji != null && przydzial.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) ||
											(przydzial.PozycjaZlecenia.NormaProdukcji == null && przydzial.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
											(przydzial.PozycjaZlecenia.NormaProdukcji != null && przydzial.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) ||
											(przydzial.PozycjaZlecenia.NormaProdukcji == null && przydzial.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
											(przydzial.PozycjaZlecenia.NormaProdukcji != null && przydzial.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) ||
											(przydzial.PozycjaZlecenia.NormaProdukcji == null && przydzial.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)
											) ? StatusPrzydzialu.DoPrzygotowania : StatusPrzydzialu.W_kolejce,
						StanowiskoPracownika = st,
						Bloczki = new List<Bloczek>(),
						Ilosc = f_ilosc.Value,
						Hala = przydzial.Hala,
						TerminZP = przydzial.PozycjaZlecenia.TerminRealizacji(),
						SzacowanaDataOd = null,
						SzacowanaDataDo = null,
						ModyfikatorSkladnikowPrzydzialu = przydzial.PozycjaZlecenia.ModyfikatorSkladnikow,
						Pomiary = new List<Pomiar>(),
						Akordowy = f_akordowy.Value,
						DataPrzydzielenia = DateTime.Now,
					};

					// Only APR-role workstations are estimated. Any other workstation keeps an
					// empty Bloczki list, so it shows the server time and no rough duration.
					if(st.Rola == Rola.Pracownik)
						generatorBloczkow.OszacujPrzydzialDodawany(przydzialDodac, this);

					// The start time is the earliest Data_Od among the estimated blocks, or the
					// server time when there are none. The rough time is taken from the first
					// PrzyblizoneCzasy entry whose Item1 is this workstation's Id, as Item3 * 60 /
					// RozdzielczoscNormyProdukcji: for example 50 * 60 / 100 = 30 is passed to
					// HHmmss. With no entry the cell stays null.
					l.Add(new PracownikDoWyboru() {
						_Stanowisko = st,
						_DataZakonczenia = (przydzialDodac.Bloczki ?? new List<Bloczek>()).Count() == 0 ? Program.BazaProdukcji.CzasSerwera() : przydzialDodac.Bloczki.Min(b => b.Data_Od),
						_CzasLaczny = generatorBloczkow.PrzyblizoneCzasy.Count(c => c.Item1 == st.Id) == 0 ? null : (((generatorBloczkow.PrzyblizoneCzasy.First(c => c.Item1 == st.Id).Item3) * 60) / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss()
					});
				}

				// Time-based work shows the estimated start time. Piecework shows the rough
				// total time instead, so the column depends on f_akordowy.
				if(!f_akordowy.Value) {
					// OrderByDescending on "_Stanowisko != null" puts single workstations (true)
					// before pairs (false). Within each group, rows are sorted by employee name
					// when the user's schedule sorting is NazwiskoImie, and otherwise by
					// workstation name.
					f_pracownik2.WstawTabele(
						"_StanowiskoPracownik",
						"Id",
						l.OrderByDescending(p => p._Stanowisko != null).ThenBy(p => Ustawienia.Handler.ParametryIndywidualne.SortowanieHarmonogramu(Ustawienia.Handler.WybranyUżytkownik) == UstawieniaProdukcja.SortowanieHarmonogramu.NazwiskoImie ? p._Pracownik : p._StanowiskoNazwa).ToArray(),
						"_StanowiskoNazwa", "Stanowisko",
						"_Pracownik", "Pracownik",
						"_UwagaPracownika", "Uwaga",
						"_DataZakonczenia2", "Czas rozpoczęcia"
						);
				} else {
					f_pracownik2.WstawTabele(
						"_StanowiskoPracownik",
						"Id",
						l.OrderByDescending(p => p._Stanowisko != null).ThenBy(p => Ustawienia.Handler.ParametryIndywidualne.SortowanieHarmonogramu(Ustawienia.Handler.WybranyUżytkownik) == UstawieniaProdukcja.SortowanieHarmonogramu.NazwiskoImie ? p._Pracownik : p._StanowiskoNazwa).ToArray(),

						"_StanowiskoNazwa", "Stanowisko",
						"_Pracownik", "Pracownik",
						"_UwagaPracownika", "Uwaga",
						"_CzasLaczny", "Czas około"
						);
				}
				// The drop-down is widened to 1.5 times the editor width, for example 200 px
				// becomes 300 px, and its height is kept, so the four columns fit.
				f_pracownik2.ValueControl.Properties.PopupFormSize = new Size((int)(f_pracownik2.ValueControl.Width * 1.5), f_pracownik2.ValueControl.Properties.PopupFormSize.Height);
				// An earlier choice is restored by its Id. Otherwise the row whose workstation
				// matches the assignment's current StanowiskoPracownika_Id is selected. This
				// branch adds no pair rows, so every _Stanowisko here is set.
				if(pracownikIdx >= 0)
					f_pracownik2.ValueControl.EditValue = pracownikIdx;
				else
					f_pracownik2.ValueControl.EditValue = l.SingleOrDefault(p => p._Stanowisko.Id == przydzial.StanowiskoPracownika_Id).Id;
			}

			// Branch for a new assignment from an order position. Besides single workstations, it
			// also offers each pair from pary, and the quantity is split between the pair's two
			// workstations.
			if(pozycja != null) {
				// Same read-back as above: a null or non-int EditValue leaves -1, so nothing is
				// reselected later.
				int pracownikIdx = -1;
				try {
					pracownikIdx = (int)(f_pracownik2.ValueControl.EditValue ?? -1);
				} catch {
				}
				List<PracownikDoWyboru> l = new List<PracownikDoWyboru>();

				// The outer try/finally closes the wait form even if an estimate throws. The inner
				// try lets the estimates run even when the wait form cannot be shown.
				try {
					try {
						try {
							// Any splash or wait form that is still open is closed first, so that
							// ShowForm below can open a new one on this form.
							if(DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
								DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
						} catch {
						}

						// The wait form is opened without a fade-in and with its own parameters
						// set to false. Its caption and description are set after ShowForm,
						// because SplashScreenManager.Default only refers to it once it is shown.
						Type waitFormType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
						DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(
							this, waitFormType, false, false);
						DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
						DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Trwa szacowanie harmonogramu");
					} catch {
					}

					// Single-workstation rows, built the same way as in the branch above but from
					// pozycja instead of przydzial.PozycjaZlecenia, with the same status rule.
					foreach(Stanowisko st in this.stanowiska) {
						Przydział przydzialDodac = new Przydział(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) {
							PozycjaZlecenia = pozycja,
							StatusPrzydzialu = f_akordowy.Value ?
											(
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)
											) ? StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.Spauzowane
											:
											(
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)
											) ? StatusPrzydzialu.DoPrzygotowania : StatusPrzydzialu.W_kolejce,
							StanowiskoPracownika = st,
							Bloczki = new List<Bloczek>(),
							Ilosc = f_ilosc.Value,
							Hala = pozycja.Hala,
							TerminZP = pozycja.TerminRealizacji(),
							SzacowanaDataOd = null,
							SzacowanaDataDo = null,
							ModyfikatorSkladnikowPrzydzialu = pozycja.ModyfikatorSkladnikow,
							Pomiary = new List<Pomiar>(),
							Akordowy = f_akordowy.Value,
							DataPrzydzielenia=DateTime.Now,
						};

						// Unlike the pair loop below, which estimates both halves whatever their
						// role, only APR-role single workstations are estimated here.
						if(st.Rola == Rola.Pracownik)
							generatorBloczkow.OszacujPrzydzialDodawany(przydzialDodac, this);
						// _ParaStanowisk is null for single rows, which is what the sort uses to
						// list them first. Bloczki is not null-checked here, so it relies on the
						// estimator leaving the list it was given in place, or replacing it with
						// another non-null list.
						l.Add(new PracownikDoWyboru() {
							_Stanowisko = st,
							_ParaStanowisk = null,
							_DataZakonczenia = przydzialDodac.Bloczki.Count() > 0 ? przydzialDodac.Bloczki.Min(b => b.Data_Od) : Program.BazaProdukcji.CzasSerwera(),
							_CzasLaczny = generatorBloczkow.PrzyblizoneCzasy.Count(c => c.Item1 == st.Id) == 0 ? null : 
							(((generatorBloczkow.PrzyblizoneCzasy.First(c => c.Item1 == st.Id).Item3) * 60) / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss()
						});
					}

					// One row per workstation pair. Each half is a separate trial assignment on
					// Stanowisko1 or Stanowisko2, and each gets f_ilosc.Value / 2.
					foreach(ParaStanowisk pa in this.pary) {
						// The first half, on pa.Stanowisko1. Its status uses the same rule as the
						// single rows, so both halves and the single rows end up with the same
						// status.
						Przydział p1 = new Przydział(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) {
							PozycjaZlecenia = pozycja,
							StatusPrzydzialu = f_akordowy.Value ?
											(
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)
											) ? StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.Spauzowane
											:
											(
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)
										) ? StatusPrzydzialu.DoPrzygotowania : StatusPrzydzialu.W_kolejce,
							StanowiskoPracownika = pa.Stanowisko1,
							Bloczki = new List<Bloczek>(),
							Ilosc = f_ilosc.Value / 2,
							Hala = pozycja.Hala,
							TerminZP = pozycja.TerminRealizacji(),
							SzacowanaDataOd = null,
							SzacowanaDataDo = null,
							ModyfikatorSkladnikowPrzydzialu = pozycja.ModyfikatorSkladnikow,
							Pomiary = new List<Pomiar>(),
							Akordowy = f_akordowy.Value,
							DataPrzydzielenia = DateTime.Now,
						};

						// The second half, on pa.Stanowisko2. Apart from the workstation, it
						// matches p1.
						Przydział p2 = new Przydział(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) {
							PozycjaZlecenia = pozycja,
							StatusPrzydzialu = f_akordowy.Value ?
											(
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)
											) ? StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.Spauzowane
											:
											(
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
											(pozycja.NormaProdukcji != null && pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) ||
											(pozycja.NormaProdukcji == null && pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)
											) ? StatusPrzydzialu.DoPrzygotowania : StatusPrzydzialu.W_kolejce,
							StanowiskoPracownika = pa.Stanowisko2,
							Bloczki = new List<Bloczek>(),
							Ilosc = f_ilosc.Value / 2,
							Hala = pozycja.Hala,
							TerminZP = pozycja.TerminRealizacji(),
							SzacowanaDataOd = null,
							SzacowanaDataDo = null,
							ModyfikatorSkladnikowPrzydzialu = pozycja.ModyfikatorSkladnikow,
							Pomiary = new List<Pomiar>(),
							Akordowy = f_akordowy.Value,
							DataPrzydzielenia = DateTime.Now,
						};

						// Both halves are estimated one after the other, so p2 is placed in the
						// schedule after the estimator has already seen p1.
						generatorBloczkow.OszacujPrzydzialDodawany(p1, this);
						generatorBloczkow.OszacujPrzydzialDodawany(p2, this);

						// Each half's start is its earliest block start, or the server time if it
						// got no blocks. The pair's start is the earlier of the two, because the
						// pair can begin as soon as either workstation is free.
						var d1 = p1.Bloczki.Count() > 0 ? p1.Bloczki.Min(b => b.Data_Od) : Program.BazaProdukcji.CzasSerwera();
						var d2 = p2.Bloczki.Count() > 0 ? p2.Bloczki.Min(b => b.Data_Od) : Program.BazaProdukcji.CzasSerwera();

						// The pair's rough time is the sum of both halves' converted times, and a
						// half with no PrzyblizoneCzasy entry counts as 0. For example, 30 + 0 =
						// 30. So pair rows always show a time, while single rows can show an empty
						// cell.
						l.Add(new PracownikDoWyboru() {
							_Stanowisko = null,
							_ParaStanowisk = pa,
							_DataZakonczenia = d1 < d2 ? d1 : d2,
							_CzasLaczny =
								(
									(generatorBloczkow.PrzyblizoneCzasy.Count(c => c.Item1 == pa.Stanowisko1.Id) == 0 ? 0 : (((generatorBloczkow.PrzyblizoneCzasy.First(c => c.Item1 == pa.Stanowisko1.Id).Item3) * 60) / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji))
									+
									(generatorBloczkow.PrzyblizoneCzasy.Count(c => c.Item1 == pa.Stanowisko2.Id) == 0 ? 0 : (((generatorBloczkow.PrzyblizoneCzasy.First(c => c.Item1 == pa.Stanowisko2.Id).Item3) * 60) / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji))
								).HHmmss(),
						});
					}
				} finally {
					// The close is wrapped in its own try, so a failure here cannot hide an
					// exception from the estimation loop.
					try {
						if(DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
							DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
					} catch {
					}
				}


				// Same column choice and sort as in the first branch. Pair rows have no
				// _Stanowisko, so they come after all single rows.
				if(!f_akordowy.Value) {
					f_pracownik2.WstawTabele(
						"_StanowiskoPracownik",
						"Id",
						l.OrderByDescending(p => p._Stanowisko != null).ThenBy(p => Ustawienia.Handler.ParametryIndywidualne.SortowanieHarmonogramu(Ustawienia.Handler.WybranyUżytkownik) == UstawieniaProdukcja.SortowanieHarmonogramu.NazwiskoImie ? p._Pracownik : p._StanowiskoNazwa).ToArray(),
						"_StanowiskoNazwa", "Stanowisko",
						"_Pracownik", "Pracownik",
						"_UwagaPracownika", "Uwaga",
						"_DataZakonczenia2", "Czas rozpoczęcia"
						);
				} else {
					f_pracownik2.WstawTabele(
						"_StanowiskoPracownik",
						"Id",
						l.OrderByDescending(p => p._Stanowisko != null).ThenBy(p => Ustawienia.Handler.ParametryIndywidualne.SortowanieHarmonogramu(Ustawienia.Handler.WybranyUżytkownik) == UstawieniaProdukcja.SortowanieHarmonogramu.NazwiskoImie ? p._Pracownik : p._StanowiskoNazwa).ToArray(),

						"_StanowiskoNazwa", "Stanowisko",
						"_Pracownik", "Pracownik",
						"_UwagaPracownika", "Uwaga",
						"_CzasLaczny", "Czas około"
						);
				}
				// Unlike the first branch, nothing is selected by default when there was no
				// earlier choice, so the editor is left with whatever value the rebuilt table
				// gives it.
				if(pracownikIdx >= 0) f_pracownik2.ValueControl.EditValue = pracownikIdx;
				f_pracownik2.ValueControl.Properties.PopupFormSize = new Size((int)(f_pracownik2.ValueControl.Width * 1.5), f_pracownik2.ValueControl.Properties.PopupFormSize.Height);
			}
		}
	}
}
