/*
 * Runs the worker's production console screen. It keeps the selected assignment
 * (wybrany_przydzial) in step with the database, lays out and fills the child panels for it, and
 * carries out start, pause, finish, cancel-start, release and unlock actions through dialogs and
 * BazaProdukcji calls. Most panel events and action methods end in Odśwież, which reorders the
 * worker's blocks, reloads the assignment list and redraws through PokazPrzydzial and PokazUklad.
 * Two one-second timers share state: f_timer_s refreshes times and forces a full refresh about
 * once a minute, while f_timer_s2 counts czas_do_blokady down to the PIN lock screen.
 * UstawWszystko must run after Stanowisko and pracownik are set.
 */
using adKontrolki;
using adLicencja;
using zenmeLor;
using adWspolne;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;
using Produkcja.Interfejs.Kierownictwo.BilbliotekaPlikow;
using Produkcja.Interfejs.Kierownictwo.Harmonogram30;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.Interfejs.Pracownicza.EkranZadania;
using Produkcja.IndywidualneRozwiazania;
using Produkcja.Properties;
using Produkcja.UstawieniaProdukcja;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Pracownicza
{
	public partial class C_Pracownik : UserControl
	{
		/// <summary>
		/// Shared data buffer over the three databases, created in UstawWszystko. Stop passes it to
		/// the component lookup for pallet-based norms, so Stop relies on UstawWszystko having run
		/// first.
		/// </summary>
		private _Buffor buffor;

		public C_Pracownik()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Assignments returned by the last list refresh in Odśwież; f_poPokazaniu_Tick raises flag
		/// alerts for them.
		/// </summary>
		private Przydział[] pokazanePrzydzialy;

		private Stanowisko stanowisko;

		public Stanowisko Stanowisko
		{
			get { return stanowisko; }
			// A block generator is built only for a non-null station. Assigning null keeps the
			// previous generator, which OdswiezCzasy still hands to the progress panel.
			set
			{
				if (value != null)
					generatorBloczkow = new GeneratorBloczkow(value);
				stanowisko = value;
			}
		}

		/// <summary>
		/// Owning tab. It shows the PIN pad when the countdown expires and supplies the form that
		/// closes the tab after a handover. When it is null, expiry shows no PIN pad but the
		/// countdown still stops.
		/// </summary>
		public Z_Pracownik Zakladka;

		/// <summary>
		/// Currently shown assignment; null means nothing is selected. Odśwież may replace it with
		/// the instance that the assignment list hands back.
		/// </summary>
		public Przydział wybrany_przydzial;

		/// <summary>
		/// Seconds left before the console locks. f_timer_s2_Tick decrements this field directly
		/// and bypasses the setter, so the per-second ticks never renew the database locks.
		/// </summary>
		private int czas_do_blokady;

		public int Czas_do_blokady
		{
			get { return czas_do_blokady; }
			set
			{
				czas_do_blokady = value;
				// Only a positive value with a station renews the locks. The values 0 and -1,
				// written by Blokowac and by the expiry path, change the countdown without
				// touching the database.
				if (Stanowisko != null && value > 0)
				{
					bool sukces;
					Blokada blokada;
					// Locks the console of the station's worker and of the logged-in worker. The
					// last argument is twice the countdown converted from seconds to whole
					// minutes, rounded up: 90 s gives ceil(180 / 60) = 3. Both out results are
					// ignored.
					Blokada.ZalozBlokade(out sukces, out blokada, Program.BazaProdukcji, Program.BazaMagazyn,
						Program.BazaKadry, TypObiektu.Pracownika_Konsola, Stanowisko.Pracownik_Id, null, (int)Math.Ceiling((decimal)Czas_do_blokady * 2 / 60));
					Blokada.ZalozBlokade(out sukces, out blokada, Program.BazaProdukcji, Program.BazaMagazyn,
						Program.BazaKadry, TypObiektu.Pracownika_Konsola, pracownik.Id, null, (int)Math.Ceiling((decimal)Czas_do_blokady * 2 / 60));
				}
			}
		}

		public Pracownik pracownik;

		/// <summary>
		/// Ticks left until f_timer_s_Tick forces a full refresh. Odśwież resets it to 60 whenever
		/// it runs with a station, so any refresh postpones the periodic one.
		/// </summary>
		int odswiez_interval = 0;

		/// <summary>
		/// Built by the Stanowisko setter and passed to the progress panel on every time refresh.
		/// </summary>
		GeneratorBloczkow generatorBloczkow;

		/// <summary>
		/// The field initializer reads the setting once, when the control is created, so later
		/// changes to the setting do not reach an open console. User activity resets the countdown
		/// to this value, and a few actions double it.
		/// </summary>
		public int Czas_blokady_max = Ustawienia.Handler.ParametryOgolne.IloscSekundPrzelogowaniaPracownika;
		/// <summary>
		/// Setting the countdown takes locks for both workers, so Stanowisko and pracownik must
		/// already be set. The assignment list gets the station before it sets itself up. The
		/// action tiles stay hidden until an assignment is shown, and then both timers start.
		/// </summary>
		public void UstawWszystko()
		{
			buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
			Czas_do_blokady = Czas_blokady_max;

			c_SRprzydzialy1.stanowisko = Stanowisko;
			c_SRprzydzialy1.UstawWszystko();
			c_SRprzyciski1.UkryjWszystkie();
			Czas_do_blokady = Czas_blokady_max;
			f_timer_s.Enabled = true;
			f_timer_s2.Enabled = true;
			// The reports panel is prepared for the logged-in worker once here. UstawPage rebuilds
			// it each time the reports page is shown.
			c_SRraporty1.Przygotuj(pracownik);

			// Under the dispatcher-module licence the reports tile is disabled and painted in the
			// greyed-out colours.
			if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.ModulDysponenta)
			{
				c_SRmenu1.TileRaporty.Enabled = false;
				c_SRmenu1.TileRaporty.AppearanceItem.Normal.BackColor = Kolorystyka.KolorCiemny(KolorystykaMenu.Wyszarzony);
				c_SRmenu1.TileRaporty.AppearanceItem.Normal.BackColor2 = Kolorystyka.KolorJasny(KolorystykaMenu.Wyszarzony);
			}

			// Handover is offered only when shift handling is on and the station is not shared.
			if (Ustawienia.Handler.ParametryOgolne.Zmianowki == false || stanowisko.Tryb == TrybStanowiska.Wspoldzielone)
			{
				c_SRmenu1.TilePrzekazStanowisko.Visible = false;
			}
			PokazUklad();

			// The setting that hides scroll arrows on the console turns them off for the
			// raw-materials and norm panels.
			if (Ustawienia.Handler.ParametryOgolne.UkryjPrzewijakiNaSR)
			{
				c_SRsurowce1.Przewijaki = false;
				c_SRnorma1.Przewijaki = false;
			}

			// With no hide option the toggle button disappears, and the progress panel widens from
			// two columns to all three.
			if (Ustawienia.Handler.WybranaStacja.UkryjZadania == UkryjZadaniaStacji.BezOpcjiUkrywania)
			{
				f_ukryjPrzydzialy.Visible = false;
				tableLayoutPanel2.SetColumnSpan(c_SRpostep1, 3);
			}
			// Only the main group's caption is translated here, always with language 1.
			UstawJezyk(1);
		}

		void UstawJezyk(int jezyk)
		{
			f_group_glowny.Text = UstawieniaProdukcja.ObslugaJezykow.Get(jezyk, Wyrazenie.AktualneZadanie);
		}

		/// <summary>
		/// Does nothing without a station. Otherwise it reorders the worker's blocks in the
		/// database, using the configured skip count, auto-pause unless the no-auto-pause queue
		/// mode is on, and the relaxed-queue flag. It then reloads the assignment list and takes
		/// back from it the selection to show.
		/// </summary>
		public void Odśwież(bool poLogowaniu = false)
		{
			if (Stanowisko != null)
			{
				// Postpones the periodic refresh in f_timer_s_Tick by 60 ticks, because a full
				// refresh is happening now.
				odswiez_interval = 60;
				Program.BazaProdukcji.UporzadkujBloczkiPracownikaZBlokowaniem(Stanowisko.Pracownik_Id,
					Ustawienia.Handler.ParametryOgolne.IloscPrzeskokowUPracownika, null,
					!Ustawienia.Handler.ParametryOgolne.TrybKolejkowyBezAutoPauzy,
					Ustawienia.Handler.ParametryOgolne.TrybKolejkowyRozszczelniony);
				pokazanePrzydzialy = c_SRprzydzialy1.OdświeżListęPrzydziałów(stanowisko, wybrany_przydzial, out wybrany_przydzial);
				// After a login the assignment list is also reset.
				if (poLogowaniu) c_SRprzydzialy1.Zresetuj(true);
				// Both outcomes redraw, because PokazPrzydzial clears the panels itself when the
				// selection is null.
				if (wybrany_przydzial != null)
				{
					PokazPrzydzial();
				}
				else
				{
					PokazPrzydzial();
				}
			}
		}

		/// <summary>
		/// Page 0 is the task screen and any other number is the reports page. Only the visible
		/// page is enabled, so input cannot reach the hidden one, and the reports are rebuilt every
		/// time they are shown.
		/// </summary>
		public void UstawPage(int numer)
		{
			if (numer == 0)
			{
				adSliderPanel1.SlideTo(0);
				f_tab_0.Enabled = true;
				c_SRraporty1.Enabled = false;
			}
			else
			{
				adSliderPanel1.SlideTo(1);
				f_tab_0.Enabled = false;
				c_SRraporty1.Enabled = true;
				c_SRraporty1.UstawWszystko();
				c_SRraporty1.OdswiezWszystko();
			}
		}

		/// <summary>
		/// Runs every second from f_timer_s and after each redraw. It makes the extra-info panel
		/// blink and recomputes the progress times from the station, the selection and the block
		/// generator.
		/// </summary>
		private void OdswiezCzasy()
		{
			c_SRdodatkoweInfo1.Mruganie();
			c_SRpostep1.OdswiezCzasy(stanowisko, wybrany_przydzial, generatorBloczkow);
			// When this setting is on, the progress panel is hidden after its times have been
			// updated.
			if (Ustawienia.Handler.ParametryOgolne.UkryjCzasyNaSR)
			{
				c_SRpostep1.Visible = false;
			}
		}

		/// <summary>
		/// Handles a basket tile click; the tile's Tag carries a Przydział. A skip limit of 0 means
		/// no limit. Otherwise only queue positions below the limit can be taken: with a limit of
		/// 3, NumerWkolejce 0, 1 and 2 pass, and 3 is ignored without a message.
		/// </summary>
		void PrzydzialKoszykowy_ItemClick(object sender, TileItemEventArgs e)
		{
			Czas_do_blokady = Czas_blokady_max;
			if (Ustawienia.Handler.ParametryOgolne.IloscPrzeskokowWKoszyku == 0 ||
				((Przydział)((TileItem)sender).Tag).NumerWkolejce <
				Ustawienia.Handler.ParametryOgolne.IloscPrzeskokowWKoszyku)
			{
				using (F_PodejmijPrzydzial f_PodejmijPrzydzial = new F_PodejmijPrzydzial())
				{
					// The countdown and action tiles are frozen while the take-over dialog is
					// open. DoEvents repaints the disabled tiles before the modal dialog starts.
					f_timer_s2.Enabled = false;
					c_SRprzyciski1.TileStart.Enabled = false;
					c_SRprzyciski1.TileStop.Enabled = false;
					c_SRprzyciski1.TileAnulujStart.Enabled = false;
					c_SRprzyciski1.TilePauza.Enabled = false;
					c_SRprzyciski1.TileUwolnij.Visible = false;
					c_SRprzyciski1.TileOdblokuj.Visible = false;

					Application.DoEvents();
					DialogResult dialogResult;
					// A Retry answer reopens the same dialog, until the user gives any other
					// answer.
					do
					{
						dialogResult = f_PodejmijPrzydzial.PopUp(this.Stanowisko, pracownik, (Przydział)((TileItem)sender).Tag);
					} while (dialogResult == DialogResult.Retry);
					// Only an OK that comes back with an assignment selects it. Any other answer
					// just restores the countdown and the tiles.
					if (dialogResult == DialogResult.OK && f_PodejmijPrzydzial.ValuePrzydzial != null)
					{
						wybrany_przydzial = f_PodejmijPrzydzial.ValuePrzydzial;
						ZwinWybor();
						// The list switches to the queue tab or the piece-work tab, matching the
						// chosen assignment's Akordowy flag.
						if (wybrany_przydzial.Akordowy == false)
							c_SRprzydzialy1.UstawTabPrzydzialyKolejkowe();
						if (wybrany_przydzial.Akordowy == true)
							c_SRprzydzialy1.UstawTabPrzydzialyAkordowe();
						Czas_do_blokady = Czas_blokady_max;
						f_timer_s2.Enabled = true;
						c_SRprzyciski1.TileStart.Enabled = true;
						c_SRprzyciski1.TileStop.Enabled = true;
						c_SRprzyciski1.TileAnulujStart.Enabled = true;
						c_SRprzyciski1.TilePauza.Enabled = true;

						// Redraws with the new selection, although Odśwież may swap it for the
						// list's own instance.
						Odśwież();
					}
					else
					{
						Czas_do_blokady = Czas_blokady_max;
						f_timer_s2.Enabled = true;
						c_SRprzyciski1.TileStart.Enabled = true;
						c_SRprzyciski1.TileStop.Enabled = true;
						c_SRprzyciski1.TileAnulujStart.Enabled = true;
						c_SRprzyciski1.TilePauza.Enabled = true;
					}
				}
			}
		}

		/// <summary>
		/// Handles a plain tile click. The Tag holds the assignment, which is shown without a
		/// database refresh and without resetting the countdown.
		/// </summary>
		void Przydzial_ItemClick(object sender, TileItemEventArgs e)
		{
			wybrany_przydzial = (Przydział)((TileItem)sender).Tag;
			PokazPrzydzial();
		}

		/// <summary>
		/// Registers an extra task in this order: an optional attestation, a norm pick, a second
		/// attestation if the norm needs one, then the task form and DodajPozycjeDoZPc. Each cancel
		/// or failure path re-enables the tiles, shows the release and unlock tiles again and
		/// restarts the countdown before leaving.
		/// </summary>
		void Faktow_ItemClick(object sender, TileItemEventArgs e)
		{
			Czas_do_blokady = Czas_blokady_max;
			f_timer_s2.Enabled = false;
			Application.DoEvents();
			c_SRprzyciski1.TileStart.Enabled = false;
			c_SRprzyciski1.TileStop.Enabled = false;
			c_SRprzyciski1.TileAnulujStart.Enabled = false;
			c_SRprzyciski1.TilePauza.Enabled = false;
			c_SRprzyciski1.TileUwolnij.Visible = false;
			c_SRprzyciski1.TileOdblokuj.Visible = false;

			Application.DoEvents();
			Uzytkownik poswiadczajacy = null;
			// Attestation is required up front when the station demands it, or when the station
			// uses the default and the technologist setting demands it. Because && binds tighter
			// than ||, the default case needs both conditions.
			if (stanowisko.RejestracjaFaktow == RejestracjaFaktowStanowiska.Poswiadczenie ||
				stanowisko.RejestracjaFaktow == RejestracjaFaktowStanowiska.Domyslnie &&
				Ustawienia.Handler.ParametryTechnolog.ZPcStanowisk == ZPcStanowisk.Poswiadczenie)
			{
				using (F_Poswiadczenie f_Poswiadczenie = new F_Poswiadczenie())
				{
					if (f_Poswiadczenie.ShowDialog(stanowisko) == DialogResult.OK)
					{
						poswiadczajacy = f_Poswiadczenie.WybranyPoswiadzcajacy;
					}
					else
					{
						Czas_do_blokady = Czas_blokady_max;
						f_timer_s2.Enabled = true;
						c_SRprzyciski1.TileStart.Enabled = true;
						c_SRprzyciski1.TileStop.Enabled = true;
						c_SRprzyciski1.TileAnulujStart.Enabled = true;
						c_SRprzyciski1.TilePauza.Enabled = true;
						c_SRprzyciski1.TileUwolnij.Visible = true;
						c_SRprzyciski1.TileOdblokuj.Visible = true;

						return;
					}
				}
			}

			Przydział wynikPamięć;
			using (F_Wybor f_Wybor = new F_Wybor())
			{
				if (f_Wybor.PopUp_WyborFaktu(stanowisko) == DialogResult.OK && f_Wybor.ResultNorma != null)
				{
					// A norm that requires attestation asks for it only if none was given at the
					// station step.
					if (poswiadczajacy == null && f_Wybor.ResultNorma.RejestracjaFaktow == RejestracjaFaktow.Poswiadczenie)
					{
						using (F_Poswiadczenie f_Poswiadczenie = new F_Poswiadczenie())
						{
							if (f_Poswiadczenie.ShowDialog(stanowisko) == DialogResult.OK)
							{
								poswiadczajacy = f_Poswiadczenie.WybranyPoswiadzcajacy;
							}
							else
							{
								Czas_do_blokady = Czas_blokady_max;
								f_timer_s2.Enabled = true;
								c_SRprzyciski1.TileStart.Enabled = true;
								c_SRprzyciski1.TileStop.Enabled = true;
								c_SRprzyciski1.TileAnulujStart.Enabled = true;
								c_SRprzyciski1.TilePauza.Enabled = true;
								c_SRprzyciski1.TileUwolnij.Visible = true;
								c_SRprzyciski1.TileOdblokuj.Visible = true;

								return;
							}
						}
					}

					using (F_DodajZadanie f_DodajZadanie = new F_DodajZadanie())
					{
						if (f_DodajZadanie.PopUp(this, this.Stanowisko, pracownik, f_Wybor.ResultNorma, poswiadczajacy, "") ==
							DialogResult.OK)
						{
							// Customisation hook that runs before the record is written. It
							// receives this control and the filled task form.
							Rozwiazania.Przed_DodajPozycjeDoZPc(this, f_DodajZadanie);
							// The last argument is the bool held in the clicked tile's Tag,
							// whereas the basket and plain tiles carry a Przydział in their Tag.
							// On success the new assignment comes back through wynikPamięć and
							// becomes the selection.
							if (Program.BazaProdukcji.DodajPozycjeDoZPc(out wynikPamięć, Program.BazaProdukcji.CzasSerwera(false), (int)Ustawienia.Handler.ParametryTechnolog.OkresowoscZPc, Ustawienia.Handler.ParametryMontazysta.KodyDostaw,
								f_DodajZadanie.ResultStanowisko, f_DodajZadanie.ResultStanowisko.Ojciec, f_DodajZadanie.ResultStanowisko.Ojciec.Ojciec, f_DodajZadanie.Poswiadczajacy,
								f_Wybor.ResultNorma, f_DodajZadanie.ResultIlosc, f_DodajZadanie.ResultKodDostawy, f_DodajZadanie.ResultUwagi, false, (bool)((TileItem)sender).Tag))
							{
								wybrany_przydzial = wynikPamięć;
								ZwinWybor();
								if (wybrany_przydzial.Akordowy == false)
									c_SRprzydzialy1.UstawTabPrzydzialyKolejkowe();
								if (wybrany_przydzial.Akordowy == true)
									c_SRprzydzialy1.UstawTabPrzydzialyAkordowe();
								adKontrolki.adMsgBox.PopUpInfo("Dodawanie zadania", "Dodawanie zadania", "Nowe zadanie zostało dodane do kolejki.", "OK");
								Czas_do_blokady = Czas_blokady_max;
								f_timer_s2.Enabled = true;
								c_SRprzyciski1.TileStart.Enabled = true;
								c_SRprzyciski1.TileStop.Enabled = true;
								c_SRprzyciski1.TileAnulujStart.Enabled = true;
								c_SRprzyciski1.TilePauza.Enabled = true;
								c_SRprzyciski1.TileUwolnij.Visible = true;
								c_SRprzyciski1.TileOdblokuj.Visible = true;

								Odśwież();
							}
							else
							{
								adKontrolki.adMsgBox.PopUpError("Dodawanie zadania", "Dodawanie zadania", "Błąd dodawania nowego zadania.", "OK");
								Czas_do_blokady = Czas_blokady_max;
								f_timer_s2.Enabled = true;
								c_SRprzyciski1.TileStart.Enabled = true;
								c_SRprzyciski1.TileStop.Enabled = true;
								c_SRprzyciski1.TileAnulujStart.Enabled = true;
								c_SRprzyciski1.TilePauza.Enabled = true;
								c_SRprzyciski1.TileUwolnij.Visible = true;
								c_SRprzyciski1.TileOdblokuj.Visible = true;
							}
						}
						else
						{
							Czas_do_blokady = Czas_blokady_max;
							f_timer_s2.Enabled = true;
							c_SRprzyciski1.TileStart.Enabled = true;
							c_SRprzyciski1.TileStop.Enabled = true;
							c_SRprzyciski1.TileAnulujStart.Enabled = true;
							c_SRprzyciski1.TilePauza.Enabled = true;
							c_SRprzyciski1.TileUwolnij.Visible = true;
							c_SRprzyciski1.TileOdblokuj.Visible = true;
						}
					}
				}
				else
				{
					Czas_do_blokady = Czas_blokady_max;
					f_timer_s2.Enabled = true;
					c_SRprzyciski1.TileStart.Enabled = true;
					c_SRprzyciski1.TileStop.Enabled = true;
					c_SRprzyciski1.TileAnulujStart.Enabled = true;
					c_SRprzyciski1.TilePauza.Enabled = true;
					c_SRprzyciski1.TileUwolnij.Visible = true;
					c_SRprzyciski1.TileOdblokuj.Visible = true;
				}
			}
		}

		/// <summary>
		/// Fills every child panel for the selection. With no selection it resets the caption
		/// colours and the title, hides the pallets and the action tiles, and re-lays out the grid.
		/// With a selection it colours the caption by state and shows the matching action tiles.
		/// Only the null branch calls PokazUklad.
		/// </summary>
		private void PokazPrzydzial()
		{
			if (wybrany_przydzial == null)
			{
				f_group_glowny.AppearanceCaption.BackColor = Color.SteelBlue;
				f_group_glowny.AppearanceCaption.BackColor2 = Color.DeepSkyBlue;
				f_nazwa_zlecenia.Text = "Przydział: -";
				c_SRsurowce1.PokazSurowce(this.Stanowisko, wybrany_przydzial);
				c_SRnorma1.PokazNorme(this.Stanowisko, wybrany_przydzial);
				c_SPomiary1.PokazPomiary(this.Stanowisko, wybrany_przydzial);
				c_SRwyrobGotowy1.PokazWyrob(this.Stanowisko, wybrany_przydzial);
				c_SRdodatkoweInfo1.PokazPrzydzial(wybrany_przydzial);
				c_SRpostep1.UstawCzasStop();
				OdswiezCzasy();
				c_SRprzyciski1.UkryjWszystkie();
				c_SRpalety1.Visible = false;
				PokazUklad();
			}
			else
			{
				// A cancelled assignment is shown in maroon, whatever its status.
				if (wybrany_przydzial.Anulowane == true)
				{
					f_group_glowny.AppearanceCaption.BackColor = Color.Maroon;
					f_group_glowny.AppearanceCaption.BackColor2 = Color.FromArgb(192, 0, 0);
				}
				else
				{
					f_group_glowny.AppearanceCaption.BackColor = Color.SteelBlue;
					f_group_glowny.AppearanceCaption.BackColor2 = Color.DeepSkyBlue;
					// The status checks run in sequence, and a later match overwrites the colours
					// set by an earlier one. A status that matches none of them keeps the
					// SteelBlue default set just above.
					if (wybrany_przydzial.StatusPrzydzialu == StatusPrzydzialu.W_kolejce ||
						wybrany_przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce)
					{
						f_group_glowny.AppearanceCaption.BackColor = Color.SteelBlue;
						f_group_glowny.AppearanceCaption.BackColor2 = Color.DeepSkyBlue;
					}
					if (wybrany_przydzial.StatusPrzydzialu == StatusPrzydzialu.W_tolku ||
						wybrany_przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku)
					{
						f_group_glowny.AppearanceCaption.BackColor = Color.Green;
						f_group_glowny.AppearanceCaption.BackColor2 = Color.FromArgb(0, 192, 0);
					}
					if (wybrany_przydzial.StatusPrzydzialu == StatusPrzydzialu.Spauzowane)
					{
						f_group_glowny.AppearanceCaption.BackColor = Color.Olive;
						f_group_glowny.AppearanceCaption.BackColor2 = Color.FromArgb(192, 192, 0);
					}
					if (wybrany_przydzial.StatusPrzydzialu == StatusPrzydzialu.Spauzowane ||
						wybrany_przydzial.StatusPrzydzialu == StatusPrzydzialu.Spauzowane)
					{
						f_group_glowny.AppearanceCaption.BackColor = Color.FromArgb(192, 64, 0);
						f_group_glowny.AppearanceCaption.BackColor2 = Color.FromArgb(255, 192, 128);
					}
					if (wybrany_przydzial.StatusPrzydzialu == StatusPrzydzialu.Zakończone ||
						wybrany_przydzial.StatusPrzydzialu == StatusPrzydzialu.Zakończone)
					{
						f_group_glowny.AppearanceCaption.BackColor = Color.DarkSlateBlue;
						f_group_glowny.AppearanceCaption.BackColor2 = Color.MediumSlateBlue;
					}
				}
				// The title is the item name, then the delivery code in brackets only when it is
				// non-empty, then the order name. For example, item A with code K1 in order Z
				// gives "Przydział: A [K1] - Z".
				f_nazwa_zlecenia.Text = "Przydział: " + wybrany_przydzial.PozycjaZlecenia.Nazwa +
										(wybrany_przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + wybrany_przydzial.PozycjaZlecenia.KodDostawy + "]") + " - " +
										wybrany_przydzial.PozycjaZlecenia.Zlecenie.Nazwa;
				// The second title line is rewritten only in the three modes that show the
				// customer order. In any other mode it keeps its previous text.
				if (Ustawienia.Handler.ParametryOgolne.PokazZPiZKnaKafelkach ==
					DaneZKNaKafelku.NumerZkSymbolKh ||
					Ustawienia.Handler.ParametryOgolne.PokazZPiZKnaKafelkach ==
					DaneZKNaKafelku.NumerZkNrOryginalu ||
					Ustawienia.Handler.ParametryOgolne.PokazZPiZKnaKafelkach ==
					DaneZKNaKafelku.NumerZkNrOryginaluNazwaKh)
				{
					IDokumentERP zk = null;
					// Among the ZK documents that have a linked document, the one with the lowest
					// Id is used.
					if (wybrany_przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].Where(x => x.DokumentGT != null).Count() > 0)
					{
						zk = wybrany_przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].Where(x => x.DokumentGT != null).OrderBy(x => x.Id).First().DokumentGT;
					}
					if (zk != null)
					{
						// The original number appears in parentheses only when it is non-blank
						// after trimming. The payer name appears only when a payer address exists.
						f_nazwa_zlecenia2.Text = zk.NrPelny + (zk.NrPelnyOryg.Trim() == "" ? "" : " (" + zk.NrPelnyOryg.Trim() + ") ") + (zk.PlatnikAdresH == null ? "" : " - " + zk.PlatnikAdresH.Nazwa);
					}
					else
					{
						f_nazwa_zlecenia2.Text = "";
					}
				}
				c_SRsurowce1.PokazSurowce(this.Stanowisko, wybrany_przydzial);
				c_SRnorma1.PokazNorme(this.Stanowisko, wybrany_przydzial);
				c_SPomiary1.PokazPomiary(this.Stanowisko, wybrany_przydzial);
				c_SRwyrobGotowy1.PokazWyrob(this.Stanowisko, wybrany_przydzial);
				c_SRdodatkoweInfo1.PokazPrzydzial(wybrany_przydzial);
				c_SRpostep1.UstawCzasStop();
				OdswiezCzasy();
				c_SRprzyciski1.PokazPrzyciski(this.Stanowisko, wybrany_przydzial);
			}
		}

		/// <summary>
		/// Rearranges cells of the seven-row task grid. Columns 0 and 1 split the free width, and
		/// column 2 is the fixed 405 px column holding the menu and buttons. What is shown depends
		/// on czyPalety (the norm produces on pallets) and czyPomiary (the norm has console
		/// measurement fields). Both are false when there is no selection or no norm.
		/// </summary>
		private void PokazUklad()
		{
			// Layout is suspended so that the many row and span changes are applied in one pass at
			// ResumeLayout.
			this.SuspendLayout();

			bool czyPalety = false;
			if (wybrany_przydzial != null && wybrany_przydzial.NormaProdukcji != null && (wybrany_przydzial.NormaProdukcji.KorygowanieSkladnikow ==
																							   RodzajKorygowania.ProdukcjaPaletami ||
																							   wybrany_przydzial.NormaProdukcji.KorygowanieSkladnikow ==
																							   RodzajKorygowania.ProdukcjaPaletamiAdv))
				czyPalety = true;

			bool czyPomiary = false;
			if (wybrany_przydzial != null && wybrany_przydzial.NormaProdukcji != null && wybrany_przydzial.NormaProdukcji.CzySaPolaPomiarowSR)
				czyPomiary = true;

			// The customisation hook may lay out the panels itself. When it returns true, only
			// panel visibility is set, in the final branch.
			if (!Rozwiazania.C_Pracownik_UkladInterfejsu(this))
			{
				// A station on the default layout follows the global worker setting, and an
				// explicit station layout overrides it. The three layout blocks test mutually
				// exclusive values, so at most one of them runs.
				if (Ustawienia.Handler.WybranaStacja.Uklad == UkladStacji.Domyslny &&
				Ustawienia.Handler.ParametryOgolne.UkladInterfejsuPracownika == UkladInterfejsuPracownika.Pionowy ||
				Ustawienia.Handler.WybranaStacja.Uklad == UkladStacji.Pionowy)
				{
					// Vertical layout without pallets: raw materials fill column 0 over rows 0 to
					// 5. When measurements exist, they take rows 3 to 5 of column 1 under a
					// two-row norm; otherwise the norm spans rows 1 to 5.
					if (czyPalety == false)
					{
						c_SRpalety1.Visible = false;
						tableLayoutPanel2.SetRowSpan(c_SRsurowce1, 6);
						if (czyPomiary == true)
						{
							tableLayoutPanel2.SetRow(c_SPomiary1, 3);
							tableLayoutPanel2.SetRowSpan(c_SPomiary1, 3);
							tableLayoutPanel2.SetRowSpan(c_SRnorma1, 2);
							c_SPomiary1.Visible = czyPomiary;
						}
						else
						{
							c_SPomiary1.Visible = czyPomiary;
							tableLayoutPanel2.SetRowSpan(c_SRnorma1, 5);
						}
					}
					else
					{
						// Vertical layout with pallets: raw materials span rows 0 to 2. The norm
						// sits at row 1 with measurements at row 2 of column 1, or the norm alone
						// covers rows 1 and 2.
						tableLayoutPanel2.SetRowSpan(c_SRsurowce1, 3);
						if (czyPomiary == true)
						{
							tableLayoutPanel2.SetRowSpan(c_SRnorma1, 1);
							tableLayoutPanel2.SetRowSpan(c_SPomiary1, 1);
							tableLayoutPanel2.SetRow(c_SPomiary1, 2);
							c_SPomiary1.Visible = czyPomiary;
						}
						else
						{
							c_SPomiary1.Visible = czyPomiary;
							tableLayoutPanel2.SetRowSpan(c_SRnorma1, 2);
						}
						c_SRpalety1.Visible = true;
						// The pallet panel is refilled for the current selection every time a
						// layout shows it.
						c_SRpalety1.PokazPrzydzial(stanowisko, wybrany_przydzial, Ustawienia.Handler.WybranaStacja, pracownik);
					}
				}
				if (Ustawienia.Handler.WybranaStacja.Uklad == UkladStacji.Domyslny &&
				Ustawienia.Handler.ParametryOgolne.UkladInterfejsuPracownika == UkladInterfejsuPracownika.Poziomy ||
				Ustawienia.Handler.WybranaStacja.Uklad == UkladStacji.Poziomy)
				{
					// Horizontal layout without pallets: raw materials run across columns 0 and 1
					// in rows 1 and 2. The norm fills rows 3 to 5 below, sharing them with
					// measurements in column 1 when there are any.
					if (czyPalety == false)
					{
						c_SRpalety1.Visible = false;
						tableLayoutPanel2.SetRowSpan(c_SRsurowce1, 2);
						tableLayoutPanel2.SetRow(c_SRsurowce1, 1);
						tableLayoutPanel2.SetColumnSpan(c_SRsurowce1, 2);
						if (czyPomiary == true)
						{
							tableLayoutPanel2.SetRow(c_SRnorma1, 3);
							tableLayoutPanel2.SetRowSpan(c_SRnorma1, 3);
							tableLayoutPanel2.SetColumn(c_SRnorma1, 0);
							tableLayoutPanel2.SetColumnSpan(c_SRnorma1, 1);
							tableLayoutPanel2.SetRow(c_SPomiary1, 3);
							tableLayoutPanel2.SetRowSpan(c_SPomiary1, 3);
							c_SPomiary1.Visible = czyPomiary;
						}
						else
						{
							c_SPomiary1.Visible = czyPomiary;
							tableLayoutPanel2.SetRow(c_SRnorma1, 3);
							tableLayoutPanel2.SetRowSpan(c_SRnorma1, 3);
							tableLayoutPanel2.SetColumn(c_SRnorma1, 0);
							tableLayoutPanel2.SetColumnSpan(c_SRnorma1, 2);
							tableLayoutPanel2.SetRow(c_SPomiary1, 3);
							tableLayoutPanel2.SetRowSpan(c_SRnorma1, 3);
						}
					}
					else
					{
						// Horizontal layout with pallets: with measurements, raw materials take
						// row 1, and the norm and measurements sit side by side in rows 2 and 3.
						// Without them, raw materials take rows 1 and 2 and the norm takes row 3
						// across both columns. Pallets fill rows 4 and 5 in either case.
						if (czyPomiary == true)
						{
							tableLayoutPanel2.SetRowSpan(c_SRsurowce1, 1);
							tableLayoutPanel2.SetRow(c_SRsurowce1, 1);
							tableLayoutPanel2.SetColumnSpan(c_SRsurowce1, 2);
							tableLayoutPanel2.SetRow(c_SRnorma1, 2);
							tableLayoutPanel2.SetRowSpan(c_SRnorma1, 2);
							tableLayoutPanel2.SetColumn(c_SRnorma1, 0);
							tableLayoutPanel2.SetColumnSpan(c_SRnorma1, 1);
							tableLayoutPanel2.SetRow(c_SPomiary1, 2);
							tableLayoutPanel2.SetRowSpan(c_SPomiary1, 2);
							tableLayoutPanel2.SetRowSpan(c_SRpalety1, 2);
							tableLayoutPanel2.SetRow(c_SRpalety1, 4);
							c_SPomiary1.Visible = czyPomiary;
						}
						else
						{
							c_SPomiary1.Visible = czyPomiary;
							tableLayoutPanel2.SetRowSpan(c_SRsurowce1, 2);
							tableLayoutPanel2.SetRow(c_SRsurowce1, 1);
							tableLayoutPanel2.SetColumnSpan(c_SRsurowce1, 2);
							tableLayoutPanel2.SetRowSpan(c_SPomiary1, 1);
							tableLayoutPanel2.SetRow(c_SPomiary1, 3);
							tableLayoutPanel2.SetRowSpan(c_SRnorma1, 1);
							tableLayoutPanel2.SetRow(c_SRnorma1, 3);
							tableLayoutPanel2.SetColumn(c_SRnorma1, 0);
							tableLayoutPanel2.SetColumnSpan(c_SRnorma1, 2);
							tableLayoutPanel2.SetRowSpan(c_SRpalety1, 2);
							tableLayoutPanel2.SetRow(c_SRpalety1, 4);
						}
						c_SRpalety1.Visible = true;
						c_SRpalety1.PokazPrzydzial(stanowisko, wybrany_przydzial, Ustawienia.Handler.WybranaStacja, pracownik);
					}
				}
				// Swapped layout: measurements move to column 0 from row 0, spanning six rows, or
				// three with pallets. Raw materials go under the norm in column 1 when
				// measurements are shown; otherwise both panels stretch across columns 0 and 1.
				if (Ustawienia.Handler.WybranaStacja.Uklad == UkladStacji.ZamianaPomiarowZsurowcami)
				{
					if (czyPalety == false)
					{
						c_SRpalety1.Visible = false;
						c_SPomiary1.Visible = czyPomiary;
						tableLayoutPanel2.SetRow(c_SPomiary1, 0);
						tableLayoutPanel2.SetColumn(c_SPomiary1, 0);
						tableLayoutPanel2.SetRowSpan(c_SPomiary1, 6);
						tableLayoutPanel2.SetRowSpan(c_SRnorma1, 2);
						if (czyPomiary == true)
						{
							tableLayoutPanel2.SetRow(c_SRsurowce1, 3);
							tableLayoutPanel2.SetColumnSpan(c_SRsurowce1, 1);
							tableLayoutPanel2.SetColumn(c_SRsurowce1, 1);
							tableLayoutPanel2.SetRowSpan(c_SRsurowce1, 3);
							tableLayoutPanel2.SetColumnSpan(c_SRnorma1, 1);
							tableLayoutPanel2.SetColumn(c_SRnorma1, 1);
						}
						else
						{
							tableLayoutPanel2.SetRow(c_SRsurowce1, 3);
							tableLayoutPanel2.SetColumn(c_SRsurowce1, 0);
							tableLayoutPanel2.SetColumnSpan(c_SRsurowce1, 2);
							tableLayoutPanel2.SetRowSpan(c_SRsurowce1, 3);
							tableLayoutPanel2.SetColumn(c_SRnorma1, 0);
							tableLayoutPanel2.SetColumnSpan(c_SRnorma1, 2);
						}
					}
					else
					{
						c_SPomiary1.Visible = czyPomiary;
						tableLayoutPanel2.SetRow(c_SPomiary1, 0);
						tableLayoutPanel2.SetColumn(c_SPomiary1, 0);
						tableLayoutPanel2.SetRowSpan(c_SPomiary1, 3);
						tableLayoutPanel2.SetRowSpan(c_SRnorma1, 1);
						if (czyPomiary == true)
						{
							tableLayoutPanel2.SetRow(c_SRsurowce1, 2);
							tableLayoutPanel2.SetColumnSpan(c_SRsurowce1, 1);
							tableLayoutPanel2.SetColumn(c_SRsurowce1, 1);
							tableLayoutPanel2.SetRowSpan(c_SRsurowce1, 1);
							tableLayoutPanel2.SetColumnSpan(c_SRnorma1, 1);
							tableLayoutPanel2.SetColumn(c_SRnorma1, 1);
						}
						else
						{
							tableLayoutPanel2.SetRow(c_SRsurowce1, 2);
							tableLayoutPanel2.SetColumn(c_SRsurowce1, 0);
							tableLayoutPanel2.SetColumnSpan(c_SRsurowce1, 2);
							tableLayoutPanel2.SetRowSpan(c_SRsurowce1, 1);
							tableLayoutPanel2.SetColumn(c_SRnorma1, 0);
							tableLayoutPanel2.SetColumnSpan(c_SRnorma1, 2);
						}
						c_SRpalety1.Visible = true;
						c_SRpalety1.PokazPrzydzial(stanowisko, wybrany_przydzial, Ustawienia.Handler.WybranaStacja, pracownik);
					}
				}
			}
			else
			{
				// When the hook laid out the panels itself, only the pallet and measurement
				// visibility is applied here.
				if (czyPalety == false)
				{
					c_SRpalety1.Visible = false;
				}
				else
				{
					c_SRpalety1.Visible = true;
					c_SRpalety1.PokazPrzydzial(stanowisko, wybrany_przydzial, Ustawienia.Handler.WybranaStacja, pracownik);
				}

				c_SPomiary1.Visible = czyPomiary;
			}

			this.ResumeLayout();
		}

		/// <summary>
		/// Starts the selected assignment after a series of gates: product remarks, customer-order
		/// sequence control, release blocking, pair control, shortages, cascade dependencies, the
		/// worker's calendar, and no other work already running. The early gates restore tiles and
		/// countdown and return. From the calendar check on, every outcome falls through to the
		/// shared restore at the end.
		/// </summary>
		private void Start()
		{
			// The selection is refreshed first so the gates test the current database state. If
			// the refresh clears it, nothing starts.
			Odśwież();
			Przydział[] przydzialySprawdzenie;
			Bloczek[] bloczkiDoSprawdzenia;
			Bloczek bloczekDoSprawdzenia;
			if (wybrany_przydzial == null)
				return;
			f_timer_s2.Enabled = false;
			// DoEvents lets pending paint messages run, so the disabled tiles appear before the
			// checks and dialogs.
			Application.DoEvents();
			c_SRprzyciski1.TileStart.Enabled = false;
			c_SRprzyciski1.TileStop.Enabled = false;
			c_SRprzyciski1.TileAnulujStart.Enabled = false;
			c_SRprzyciski1.TilePauza.Enabled = false;
			c_SRprzyciski1.TileUwolnij.Visible = false;
			c_SRprzyciski1.TileOdblokuj.Visible = false;
			Application.DoEvents();
			if (Ustawienia.Handler.ParametryOgolne.UwagiZtowarow == true)
			{
				// With product remarks enabled, non-blank remarks must be confirmed with Yes
				// before the start can continue.
				if (wybrany_przydzial.PozycjaZlecenia.TowarGT.Uwagi.Trim().Length > 0)
				{
					if (adKontrolki.adMsgBox.PopUpPytTC(wybrany_przydzial.PozycjaZlecenia.TowarGT.Symbol + " - " + wybrany_przydzial.PozycjaZlecenia.TowarGT.Nazwa, "Uwaga na wyrobie", wybrany_przydzial.PozycjaZlecenia.TowarGT.Uwagi, "Tak", "Anuluj") != DialogResult.Yes)
					{
						Czas_do_blokady = Czas_blokady_max;
						f_timer_s2.Enabled = true;
						c_SRprzyciski1.TileStart.Enabled = true;
						c_SRprzyciski1.TileStop.Enabled = true;
						c_SRprzyciski1.TileAnulujStart.Enabled = true;
						c_SRprzyciski1.TilePauza.Enabled = true;
						c_SRprzyciski1.TileUwolnij.Visible = false;
						c_SRprzyciski1.TileOdblokuj.Visible = false;

						Odśwież();
						return;
					}
				}
			}
			// Another task for the same product and customer exists. In inform mode the user may
			// continue. In blocking mode, a prohibition message is shown and continuing needs an
			// attestation.
			if (wybrany_przydzial.PrzyblokowaneZadanieKh == true)
			{
				if (Ustawienia.Handler.ParametryOgolne.KontrolaWykonywaniaZadanDlaKh ==
					KontrolaWykonywaniaZadanKh.TylkoInformuj)
				{
					if (adKontrolki.adMsgBox.PopUpPytTC("Kontrola kolejności wykonywania zadań", "Kontrola kolejności wykonywania zadań",
						"Na liście dostępnych zadań istnieje zlecenie wykonania tego samego asortymentu dla tego samego kontrahenta. Zalecane jest wykonanie tamtego zadania w pierwszej kolejności.",
						"Kontynuuj", "Anuluj") != DialogResult.Yes)
					{
						Czas_do_blokady = Czas_blokady_max;
						f_timer_s2.Enabled = true;
						c_SRprzyciski1.TileStart.Enabled = true;
						c_SRprzyciski1.TileStop.Enabled = true;
						c_SRprzyciski1.TileAnulujStart.Enabled = true;
						c_SRprzyciski1.TilePauza.Enabled = true;
						c_SRprzyciski1.TileUwolnij.Visible = false;
						c_SRprzyciski1.TileOdblokuj.Visible = false;

						Odśwież();
						return;
					}
				}

				if (Ustawienia.Handler.ParametryOgolne.KontrolaWykonywaniaZadanDlaKh ==
					KontrolaWykonywaniaZadanKh.Blokada)
				{
					adKontrolki.adMsgBox.PopUpZakaz("Kontrola kolejności wykonywania zadań", "Kontrola kolejności wykonywania zadań",
						"Na liście dostępnych zadań istnieje zlecenie wykonania tego samego asortymentu dla tego samego kontrahenta. Najpierw należy zakończyć tamto zadanie przed przystapieniem do nowego.",
						"OK");
					// The attestation is asked against the assignment's own worker station, not
					// the console's Stanowisko.
					using (F_Poswiadczenie f_Poswiadczenie = new F_Poswiadczenie())
					{
						if (f_Poswiadczenie.ShowDialog(wybrany_przydzial.StanowiskoPracownika) != DialogResult.OK)
						{
							Czas_do_blokady = Czas_blokady_max;
							f_timer_s2.Enabled = true;
							c_SRprzyciski1.TileStart.Enabled = true;
							c_SRprzyciski1.TileStop.Enabled = true;
							c_SRprzyciski1.TileAnulujStart.Enabled = true;
							c_SRprzyciski1.TilePauza.Enabled = true;
							c_SRprzyciski1.TileUwolnij.Visible = false;
							c_SRprzyciski1.TileOdblokuj.Visible = false;

							Odśwież();
							return;
						}
					}
				}
			}
			// An assignment still waiting for release by a supervisor cannot be started at all.
			// This branch also skips every later gate and the shared restore.
			if (wybrany_przydzial.PrzyblokowaneUwolnieniem == true)
			{
				adKontrolki.adMsgBox.PopUpZakaz("Blokada wykonywania zadań", "Blokada wykonywania zadań", "Wybrane zadanie nie zostało jeszcze dopuszczone przez Brygadzistę lub Kierownika do produkcji", "Kontynuuj");
				Czas_do_blokady = Czas_blokady_max;
				f_timer_s2.Enabled = true;
				c_SRprzyciski1.TileStart.Enabled = true;
				c_SRprzyciski1.TileStop.Enabled = true;
				c_SRprzyciski1.TileAnulujStart.Enabled = true;
				c_SRprzyciski1.TilePauza.Enabled = true;
				c_SRprzyciski1.TileUwolnij.Visible = false;
				c_SRprzyciski1.TileOdblokuj.Visible = false;

				Odśwież();
			}
			else
			{
				// Pair control narrows the pair's active assignments to running or paused ones. If
				// any exist and none of them is paired with this assignment, the partner is on
				// other work, so the start needs confirmation plus attestation. If the partner has
				// nothing active, or the load fails, the check passes.
				if (Ustawienia.Handler.ParametryOgolne.KontrolaZadanPar == true)
				{
					if (Przydział.Wczytaj_WgStatusAktywneKazdegoRodzajuSparowaneMojejPary(out przydzialySprawdzenie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Stanowisko.Id, null) == true)
					{
						if (przydzialySprawdzenie != null)
						{
							przydzialySprawdzenie = przydzialySprawdzenie
														.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku || p.StatusPrzydzialu == StatusPrzydzialu.Spauzowane ||
																p.StatusPrzydzialu == StatusPrzydzialu.W_tolku)
														.ToArray();
							if (przydzialySprawdzenie.Where((Przydział p) => p.Sparowany_Id == wybrany_przydzial.Id).Count() == 0)
							{
								if (przydzialySprawdzenie.Count() > 0)
								{
									if (adKontrolki.adMsgBox.PopUpPytTC("Start sparowanego przydziału poza kolejnością", "Start sparowanego przydziału poza kolejnością",
										"Obecnie druga osoba z pary pracuje nad innym zadaniem. Aby wystartować ten Przydział poza kolejnością należy uzyskać zgodę Kierownika lub Brygadzisty", "Kontynuuj", "Anuluj") == DialogResult.Yes)
									{
										using (F_Poswiadczenie f_Poswiadczenie = new F_Poswiadczenie())
										{
											if (f_Poswiadczenie.ShowDialog(wybrany_przydzial.StanowiskoPracownika) != DialogResult.OK)
											{
												Czas_do_blokady = Czas_blokady_max;
												f_timer_s2.Enabled = true;
												c_SRprzyciski1.TileStart.Enabled = true;
												c_SRprzyciski1.TileStop.Enabled = true;
												c_SRprzyciski1.TileAnulujStart.Enabled = true;
												c_SRprzyciski1.TilePauza.Enabled = true;
												c_SRprzyciski1.TileUwolnij.Visible = false;
												c_SRprzyciski1.TileOdblokuj.Visible = false;

												Odśwież();
												return;
											}
										}
									}
									else
									{
										Czas_do_blokady = Czas_blokady_max;
										f_timer_s2.Enabled = true;
										c_SRprzyciski1.TileStart.Enabled = true;
										c_SRprzyciski1.TileStop.Enabled = true;
										c_SRprzyciski1.TileAnulujStart.Enabled = true;
										c_SRprzyciski1.TilePauza.Enabled = true;
										c_SRprzyciski1.TileUwolnij.Visible = false;
										c_SRprzyciski1.TileOdblokuj.Visible = false;

										Odśwież();
										return;
									}
								}
							}
						}
					}
				}
				// The shortage dialog runs unless it is disabled in the settings; any answer other
				// than OK aborts the start.
				if (!Ustawienia.Handler.ParametryOgolne.BezInfoOBrakach)
				{
					if (F_Braki2.PopUp(wybrany_przydzial) != DialogResult.OK)
					{
						Czas_do_blokady = Czas_blokady_max;
						f_timer_s2.Enabled = true;
						c_SRprzyciski1.TileStart.Enabled = true;
						c_SRprzyciski1.TileStop.Enabled = true;
						c_SRprzyciski1.TileAnulujStart.Enabled = true;
						c_SRprzyciski1.TilePauza.Enabled = true;
						c_SRprzyciski1.TileUwolnij.Visible = false;
						c_SRprzyciski1.TileOdblokuj.Visible = false;

						Odśwież();
						return;
					}
				}
				// Cascade orders show the dependency dialog for this order item, and any answer
				// other than OK aborts the start.
				if (wybrany_przydzial.PozycjaZlecenia.Zlecenie.Tryb == TrybZlecenia.Kaskadowy)
				{
					if (F_Zaleznosci.PopUp(wybrany_przydzial.PozycjaZlecenia_Id, false, Ustawienia.Handler.ParametryOgolne.BezInfoOZoltejKlodce) != DialogResult.OK)
					{
						Czas_do_blokady = Czas_blokady_max;
						f_timer_s2.Enabled = true;
						c_SRprzyciski1.TileStart.Enabled = true;
						c_SRprzyciski1.TileStop.Enabled = true;
						c_SRprzyciski1.TileAnulujStart.Enabled = true;
						c_SRprzyciski1.TilePauza.Enabled = true;
						c_SRprzyciski1.TileUwolnij.Visible = false;
						c_SRprzyciski1.TileOdblokuj.Visible = false;

						Odśwież();
						return;
					}
				}
				bool dzienPrac20;
				DateTime dataPracyOd;
				DateTime dataPracyDo;
				// Working hours for today come from HR records or from the worker's schedule,
				// depending on how the worker's time is recorded. A failed lookup ends in the
				// calendar error.
				if ((pracownik.RodzajEwidencjiCzasu == RodzajEwidencjiCzasu.Kadry && pracownik.PobierzGodzinyPracy(out dzienPrac20, out dataPracyOd, out dataPracyDo, Ustawienia.Handler.CzasNow.Date)) || (pracownik.RodzajEwidencjiCzasu ==
	RodzajEwidencjiCzasu.Harmonogram && pracownik.HarmonogramPracy.PobierzGodzinyPracy(out dzienPrac20, out dataPracyOd, out dataPracyDo, Ustawienia.Handler.CzasNow.Date, false)))
				{
					// Piece-work may start on a non-working day; queued work needs dzienPrac20.
					if (dzienPrac20 || wybrany_przydzial.Akordowy)
					{
						// Queued work must start before the end of working time. In relaxed queue
						// mode the limit is the earlier of end plus 4 hours and 23:59:59 on that
						// day: an end of 15:00 gives 19:00, and an end of 21:00 gives 23:59:59.
						// Piece-work has no time limit.
						if ((wybrany_przydzial.Akordowy == false && ((Ustawienia.Handler.ParametryOgolne.TrybKolejkowyRozszczelniony == false && Ustawienia.Handler.CzasNow < dataPracyDo) || (Ustawienia.Handler.ParametryOgolne.TrybKolejkowyRozszczelniony == true && Ustawienia.Handler.CzasNow < new[] { dataPracyDo.AddHours(4), new DateTime(dataPracyDo.Year, dataPracyDo.Month, dataPracyDo.Day, 23, 59, 59) }.Min()))) || (wybrany_przydzial.Akordowy == true))
						{
							// Both loads must succeed. A queued assignment may start only when
							// this station has no assignment in progress and the worker has no
							// open block, while piece-work ignores both conditions.
							if (Przydział.Wczytaj_WgStanowiskoPracownikaStatus(out przydzialySprawdzenie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Stanowisko.Id, StatusPrzydzialu.W_tolku) &&
																							 Bloczek.Wczytaj_WgIdPracownikaStatusBloczka(out bloczkiDoSprawdzenia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Stanowisko.Pracownik_Id, StatusBloczka.Otwarty))
							{
								if (wybrany_przydzial.Akordowy == true || (wybrany_przydzial.Akordowy == false && przydzialySprawdzenie.Count() == 0 && bloczkiDoSprawdzenia.Count() == 0))
								{
									F_PowódPrzerwy powód = null;
									// For queued work, the break-reason dialog runs first when a
									// minimum break length is configured and the licence is not
									// the dispatcher module. The countdown pauses while that
									// dialog is open.
									if (!wybrany_przydzial.Akordowy && Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.ModulDysponenta && Ustawienia.Handler.ParametryOgolne.MinimalnaDlugoscPrzerwyPracownika > 0)
									{
										using (powód = new F_PowódPrzerwy())
										{
											f_timer_s2.Enabled = false;
											Application.DoEvents();
											if (powód.PopUp(Stanowisko.Pracownik, Stanowisko) != DialogResult.OK)
											{
												Czas_do_blokady = Czas_blokady_max;
												f_timer_s2.Enabled = true;
												c_SRprzyciski1.TileStart.Enabled = true;
												c_SRprzyciski1.TileStop.Enabled = true;
												c_SRprzyciski1.TileAnulujStart.Enabled = true;
												c_SRprzyciski1.TilePauza.Enabled = true;

												Odśwież();
												return;
											}
											f_timer_s2.Enabled = true;
											Application.DoEvents();
										}
									}
									// Passes the dialog's start time and attester only when the
									// break dialog ran; otherwise both are null.
									if (Program.BazaProdukcji.WystartujPrzydzial(out bloczekDoSprawdzenia, wybrany_przydzial.Id, wybrany_przydzial.Akordowy, Stanowisko, Stanowisko.Pracownik, Ustawienia.Handler.ParametryOgolne.IloscPrzeskokowUPracownika, powód == null ? null : (DateTime?)powód.DataStartu, powód == null ? null : powód.Poswiadczajacy))
									{
										// Breaks entered in the dialog are saved one by one after
										// the start. Each failed save shows its own error, and the
										// remaining breaks are still tried.
										if (powód != null && powód.NowePrzerwy != null && powód.NowePrzerwy.Count() > 0)
										{
											foreach (Przerwa przerwa in powód.NowePrzerwy)
											{
												if (!przerwa.Zapisz(Program.BazaProdukcji))
												{
													adKontrolki.adMsgBox.PopUpError("Błąd zapisu do bazy", "Błąd zapisu przerwy do bazy", "", "OK");
												}
											}
										}
										// The worker's blocks are reordered again so the new start
										// is reflected before the redraw.
										Program.BazaProdukcji.UporzadkujBloczkiPracownikaZBlokowaniem(Stanowisko.Pracownik_Id,
										Ustawienia.Handler.ParametryOgolne.IloscPrzeskokowUPracownika, null,
										!Ustawienia.Handler.ParametryOgolne.TrybKolejkowyBezAutoPauzy,
										Ustawienia.Handler.ParametryOgolne.TrybKolejkowyRozszczelniony);
										Odśwież();
										// Labels are offered automatically when printing defaults
										// to yes and a label template exists. The final true
										// distinguishes this call from the attachments button,
										// which passes false.
										if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukowanieEtykietNAK == DrukowanieEtykiet.DomyslnieTak && Ustawienia.Handler.ParametryBibliotekiPlikow.WzorNaklejki != null)
										{
											F_ZalacznikiOkno.PopUp(wybrany_przydzial.PozycjaZlecenia.TowarGT, wybrany_przydzial.NormaProdukcji,
												wybrany_przydzial.PozycjaZlecenia, wybrany_przydzial, Ustawienia.Handler.WybranaStacja, pracownik, true);
										}
									}
									else
									{
										adKontrolki.adMsgBox.PopUpError("Błąd startu przydziału", "Nie udało się wystartować Przydziału", "Być może ten Pracownik aktualnie wykonuje inne zlecenie. Spróbuj ponownie za chwilę.", "OK");
										Odśwież();
									}
								}
								else
								{
									adKontrolki.adMsgBox.PopUpError("Błąd startu przydziału", "Nie można wystartować Przydziału", "Nie można wystartować Przydziału, ponieważ ten Pracownik aktualnie wykonuje inne zlecenie.", "OK");
									Odśwież();
								}
							}
							else
							{
								adKontrolki.adMsgBox.PopUpError("Błąd bazy", "Błąd pobierania danych", "Błąd pobierania danych o aktualnie wykonywanym zleceniu przez Pracownika", "OK");
								Odśwież();
							}
						}
						else
						{
							adKontrolki.adMsgBox.PopUpUwaga("Blokada startu", "Nie można wystartować zadania", "Nie można wystartować zadania po wymiarze godzin pracownika", "OK");
							Odśwież();
						}
					}
					else
					{
						adKontrolki.adMsgBox.PopUpUwaga("Brak kalendarza", "Brak kalendarza na dziś", "Pracownik nie ma dzisiaj dnia pracującego", "OK");
						Odśwież();
					}
				}
				else
				{
					adKontrolki.adMsgBox.PopUpError("Błąd kalendarza", "Błąd pobierania kalendarza pracy pracownika", "", "OK");
					Odśwież();
				}

				// Shared restore for every outcome from the calendar check on, including a
				// successful start.
				Czas_do_blokady = Czas_blokady_max;
				c_SRprzyciski1.TileStart.Enabled = true;
				c_SRprzyciski1.TileStop.Enabled = true;
				c_SRprzyciski1.TileAnulujStart.Enabled = true;
				c_SRprzyciski1.TilePauza.Enabled = true;
				f_timer_s2.Enabled = true;
				Odśwież();
			}
		}

		/// <summary>
		/// Pauses the selected assignment after refreshing it. If the assignment then has blocks,
		/// the finishing dialog opens for the block with the latest Data_Do. The tiles are
		/// re-enabled and the countdown reset whether or not the pause succeeded.
		/// </summary>
		private void Pauza()
		{
			Odśwież();
			if (wybrany_przydzial == null)
				return;
			c_SRprzyciski1.TileStart.Enabled = false;
			c_SRprzyciski1.TileStop.Enabled = false;
			c_SRprzyciski1.TileAnulujStart.Enabled = false;
			c_SRprzyciski1.TilePauza.Enabled = false;
			Application.DoEvents();

			if (Program.BazaProdukcji.SpauzujPrzydzial(wybrany_przydzial.Id, false, null))
			{
				wybrany_przydzial.Bloczki = null;
				if (wybrany_przydzial.Bloczki.Count() > 0)
				{
					F_KonczenieBloczka.PopUp(wybrany_przydzial.Bloczki.OrderBy(x => x.Data_Do).Last());
				}
				Odśwież();
			}
			else
			{
				Odśwież();
			}
			Czas_do_blokady = Czas_blokady_max;
			c_SRprzyciski1.TileStart.Enabled = true;
			c_SRprzyciski1.TileStop.Enabled = true;
			c_SRprzyciski1.TileAnulujStart.Enabled = true;
			c_SRprzyciski1.TilePauza.Enabled = true;
		}

		/// <summary>
		/// Finishes the selected assignment. Its gates are enough measurements, shortages,
		/// unconfirmed pallet reservations and, for pallet production, scanned input pallets. A
		/// running queued assignment is paused first, and then the assignment and its pair are
		/// locked while F_KonczenieProdukcji runs. Both timers and the tiles stay frozen until each
		/// exit path restores them.
		/// </summary>
		private void Stop()
		{
			Odśwież();
			if (wybrany_przydzial == null)
				return;
			Czas_do_blokady = Czas_blokady_max;
			c_SRprzyciski1.TileStart.Enabled = false;
			c_SRprzyciski1.TileStop.Enabled = false;
			c_SRprzyciski1.TileAnulujStart.Enabled = false;
			c_SRprzyciski1.TilePauza.Enabled = false;
			f_timer_s2.Enabled = false;
			// The main form's f_timer_3s is also stopped while the finishing dialogs are open.
			Program.Pracownik_Glowne.f_timer_3s.Enabled = false;
			Application.DoEvents();

			if (wybrany_przydzial.NormaProdukcji != null && wybrany_przydzial.NormaProdukcji.CzySaPolaPomiarowSR)
			{
				// The measurement count is checked only when the norm sets a positive measuring
				// step. If there are fewer active measurements than the norm expects for the
				// quantity, the user must confirm.
				if (wybrany_przydzial.NormaProdukcji.ParametrPomiaru.NaDecimal() > 0)
				{
					if (wybrany_przydzial.Pomiary.Count(x => x.Aktywny) < wybrany_przydzial.NormaProdukcji.SpodziewanychPomiarow(wybrany_przydzial.Ilosc))
					{
						// The unit shown is the conversion unit when the product's converter is
						// not 1, otherwise the product's base unit, or "szt." when there is no
						// product.
						if (adKontrolki.adMsgBox.PopUpPytTC("Za mało pomiarów", "Za mało pomiarów", string.Format("Dokonano za mało pomiarów. Do tej pory wykonano {0} z {1} (co: {2} {3}). Kontynuować?", wybrany_przydzial.Pomiary.Count(x => x.Aktywny), wybrany_przydzial.NormaProdukcji.SpodziewanychPomiarow(wybrany_przydzial.Ilosc), string.Format("{0:# ##0.000}", wybrany_przydzial.NormaProdukcji.ParametrPomiaru.NaDecimal()), wybrany_przydzial.PozycjaZlecenia.TowarGT != null && wybrany_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm != 1 ? wybrany_przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika : (wybrany_przydzial.PozycjaZlecenia.TowarGT?.Jm ?? "szt.")), "Kontynuuj", "Anuluj") != DialogResult.Yes)
						{
							f_timer_s2.Enabled = true;
							Program.Pracownik_Glowne.f_timer_3s.Enabled = true;
							Czas_do_blokady = Czas_blokady_max;
							c_SRprzyciski1.TileStart.Enabled = true;
							c_SRprzyciski1.TileStop.Enabled = true;
							c_SRprzyciski1.TileAnulujStart.Enabled = true;
							c_SRprzyciski1.TilePauza.Enabled = true;
							Odśwież();
							return;
						}
					}
				}
			}

			if (!Ustawienia.Handler.ParametryOgolne.BezInfoOBrakach)
			{
				if (F_Braki2.PopUp(wybrany_przydzial) != DialogResult.OK)
				{
					f_timer_s2.Enabled = true;
					Program.Pracownik_Glowne.f_timer_3s.Enabled = true;
					Czas_do_blokady = Czas_blokady_max;
					c_SRprzyciski1.TileStart.Enabled = true;
					c_SRprzyciski1.TileStop.Enabled = true;
					c_SRprzyciski1.TileAnulujStart.Enabled = true;
					c_SRprzyciski1.TilePauza.Enabled = true;
					Odśwież();
					return;
				}
			}

			// Finishing is blocked while a reservation record is still tied to a live pallet, or
			// to a deleted pallet that already has a document position. It stays blocked until
			// those reservations are confirmed or removed.
			if (wybrany_przydzial.OdrzutyProdukcji.Where(o => o.Paleta != null && (o.Paleta.Status != StatusPalety.Usunieta || (o.Paleta.Status == StatusPalety.Usunieta && o.Paleta.PozycjaDokumentu != null))).Count(o => o.RodzajOdrzutu == RodzajOdrzutu.RezerwacjaPalety) > 0)
			{
				adKontrolki.adMsgBox.PopUpUwaga("Niepotwierdzone rezerwacje", "Niepotwierdzone rezerwacje", "Przed zakończeniem zadania należy potwierdzić, albo usunąć zarezerwowane " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo10Palety.ToLower() + " na wejściu.", "OK");
				f_timer_s2.Enabled = true;
				Program.Pracownik_Glowne.f_timer_3s.Enabled = true;
				Czas_do_blokady = Czas_blokady_max;
				c_SRprzyciski1.TileStart.Enabled = true;
				c_SRprzyciski1.TileStop.Enabled = true;
				c_SRprzyciski1.TileAnulujStart.Enabled = true;
				c_SRprzyciski1.TilePauza.Enabled = true;
				Odśwież();
				return;
			}

			if (wybrany_przydzial.NormaProdukcji != null && (wybrany_przydzial.NormaProdukcji.KorygowanieSkladnikow ==
																					  RodzajKorygowania.ProdukcjaPaletami || wybrany_przydzial.NormaProdukcji.KorygowanieSkladnikow ==
																					  RodzajKorygowania.ProdukcjaPaletamiAdv))
			{
				// A norm component may carry the pallet feature while no input record exists, that
				// is, none without a pallet and none with a non-deleted pallet. In that case
				// finishing needs an attestation.
				if (wybrany_przydzial.PozycjaZlecenia.TowarGT != null && adBazaProdukcja.BazaSubiektExt.Skladniki(wybrany_przydzial.PozycjaZlecenia.TowarGT, wybrany_przydzial.NormaProdukcji, buffor).Where(x => x.SkladnikKompletu != null && x.SkladnikKompletu.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId)).Count() > 0)
				{
					if (wybrany_przydzial.OdrzutyProdukcji.Where(o => o.Paleta == null || (o.Paleta != null && o.Paleta.Status != StatusPalety.Usunieta)).Count() == 0)
					{
						adKontrolki.adMsgBox.PopUpUwaga("Brak zeskanowanych " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo8Palet.ToLower() + " na wejściu", "Brak zeskanowanych " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo8Palet.ToLower() + " na wejściu", "Przed zakończeniem zadania należy zeskanowwać " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo7Palety.ToLower() + " na wejściu lub potwierdzić decyzję.", "OK");
						using (F_Poswiadczenie f_Poswiadczenie = new F_Poswiadczenie())
						{
							if (f_Poswiadczenie.ShowDialog(Stanowisko) != DialogResult.OK)
							{
								f_timer_s2.Enabled = true;
								Program.Pracownik_Glowne.f_timer_3s.Enabled = true;
								Czas_do_blokady = Czas_blokady_max;
								c_SRprzyciski1.TileStart.Enabled = true;
								c_SRprzyciski1.TileStop.Enabled = true;
								c_SRprzyciski1.TileAnulujStart.Enabled = true;
								c_SRprzyciski1.TilePauza.Enabled = true;
								Odśwież();
								return;
							}
						}
					}
				}
			}

			bool sukces;
			sukces = false;

			if (wybrany_przydzial != null)
			{
				// The status before any pause is kept, so that a cancelled finish offers to resume
				// only an assignment that was running.
				StatusPrzydzialu statusPrzydzialu = wybrany_przydzial.StatusPrzydzialu;
				// A running queued assignment is paused before finishing; sukces records whether
				// that pause succeeded.
				if (wybrany_przydzial.StatusPrzydzialu == StatusPrzydzialu.W_tolku &&
					wybrany_przydzial.Akordowy == false)
				{
					if (Program.BazaProdukcji.SpauzujPrzydzial(wybrany_przydzial.Id, false, null))
					{
						wybrany_przydzial.Bloczki = null;
						if (wybrany_przydzial.Bloczki.Count() > 0)
						{
							F_KonczenieBloczka.PopUp(wybrany_przydzial.Bloczki.OrderBy(x => x.Data_Do).Last());
						}
						sukces = true;
					}
					else
					{
						sukces = false;
					}
				}
				// Queued work proceeds if the pause succeeded or it was already paused. Piece-work
				// proceeds from queued, running or finished.
				if (wybrany_przydzial.Akordowy == false && (sukces == true ||
					wybrany_przydzial.StatusPrzydzialu == StatusPrzydzialu.Spauzowane) ||
					(wybrany_przydzial.Akordowy == true &&
					(wybrany_przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce ||
					wybrany_przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku ||
					wybrany_przydzial.StatusPrzydzialu == StatusPrzydzialu.Zakończone))
					)
				{
					// Both ids stay 0 until they are set, so the finally block releases locks only
					// for ids recorded here, whichever branch ran.
					int przydzialIDBlokada = 0;
					int przydzialIDSparowanyBlokada = 0;
					try
					{
						przydzialIDBlokada = wybrany_przydzial.Id;
						if (wybrany_przydzial.Sparowany != null)
							przydzialIDSparowanyBlokada = wybrany_przydzial.Sparowany.Id;
						bool sukcesDrugiego = false;
						// Locks the assignment, then its pair, each for 30. A false return is a
						// lock error, while sukces false means someone else holds the lock. The
						// pair is tried only when the first call returns true.
						if (Blokada.ZalozBlokade(out sukces, out Blokada blokada, Program.BazaProdukcji, Program.BazaMagazyn,
							Program.BazaKadry, TypObiektu.Przydzial, wybrany_przydzial.Id, null, 30) == false ||
							wybrany_przydzial.Sparowany != null && Blokada.ZalozBlokade(out sukcesDrugiego, out Blokada blokadaDrugiego, Program.BazaProdukcji, Program.BazaMagazyn,
						Program.BazaKadry, TypObiektu.Przydzial, wybrany_przydzial.Sparowany.Id, null, 30) == false)
						{
							adKontrolki.adMsgBox.PopUpError("Błąd blokady", "Błąd zakładania blokady na Przydziale produkcji.", "Błąd zakładania blokady na Przydziale produkcji.", "OK");
						}
						else if (sukces == false)
						{
							adKontrolki.adMsgBox.PopUpZakaz("Blokada Przydziału", "Blokada na Przydziale produkcji.", "Blokada na Przydziale produkcji. Ktoś inny właśnie na nim pracuje. Spróbuj ponownie za chwilę.", "OK");
						}
						else if (wybrany_przydzial.Sparowany != null && sukcesDrugiego == false)
						{
							adKontrolki.adMsgBox.PopUpZakaz("Blokaza Przydziału sparowanego", "Blokada na sparowanym Przydziale produkcji.", "Blokada na sparowanym Przydziale produkcji. Drugi Pracownik właśnie na nim pracuje. Spróbuj ponownie za chwilę.", "OK");
						}
						else
						{
							// OK clears the selection. Cancel may resume a formerly running,
							// non-cancelled assignment; Start then runs while both locks are still
							// held, and the finally block releases them afterwards. Any other
							// result is reported as an error.
							System.Windows.Forms.DialogResult sukceskonczenia = F_KonczenieProdukcji.PopUP(wybrany_przydzial.PozycjaZlecenia.IdTw_Sub, wybrany_przydzial.Ilosc, Stanowisko, wybrany_przydzial.Id, this.Size, pracownik);
							if (sukceskonczenia == DialogResult.OK)
							{
								// Clearing the selection before Odśwież lets the assignment list
								// choose what to show next.
								wybrany_przydzial = null;
								Odśwież();
							}
							if (sukceskonczenia == DialogResult.Cancel)
							{
								if (statusPrzydzialu == StatusPrzydzialu.W_tolku &&
									wybrany_przydzial.Anulowane == false)
								{
									if (adKontrolki.adMsgBox.PopUpPytTN("Wznawianie pracy", "Wznowić wykonywanie poprzedniego Przydziału?",
										"Na czas zakończenia Przydział został automatycznie spauzowany i można powrócić od razu do dalszej pracy nad nim.",
										"Wznów", "Nie") == DialogResult.Yes)
									{
										f_timer_s2.Enabled = true;
										Program.Pracownik_Glowne.f_timer_3s.Enabled = true;
										Czas_do_blokady = Czas_blokady_max;
										c_SRprzyciski1.TileStart.Enabled = true;
										c_SRprzyciski1.TileStop.Enabled = true;
										c_SRprzyciski1.TileAnulujStart.Enabled = true;
										c_SRprzyciski1.TilePauza.Enabled = true;

										Start();
										return;
									}
								}
							}
							if (sukceskonczenia != DialogResult.OK && sukceskonczenia != DialogResult.Cancel)
							{
								adKontrolki.adMsgBox.PopUpError("Błąd finalizacji", "Błąd finalizacji przydziału", "Wystąpił bliżej nieokreślony błąd podczas zakańczania Przydziału produkcji", "OK");
								Odśwież();
							}
						}
					}
					finally
					{
						if (przydzialIDBlokada != 0)
							Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
								TypObiektu.Przydzial, przydzialIDBlokada);
						if (przydzialIDSparowanyBlokada != 0)
							Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
									TypObiektu.Przydzial, przydzialIDSparowanyBlokada);
					}
				}
			}
			// Shared restore after finishing, or after a status that does not allow finishing.
			Odśwież();
			Czas_do_blokady = Czas_blokady_max;
			f_timer_s2.Enabled = true;
			Program.Pracownik_Glowne.f_timer_3s.Enabled = true;
			c_SRprzyciski1.TileStart.Enabled = true;
			c_SRprzyciski1.TileStop.Enabled = true;
			c_SRprzyciski1.TileAnulujStart.Enabled = true;
			c_SRprzyciski1.TilePauza.Enabled = true;
		}

		/// <summary>
		/// Cancels the start of a running piece-work or paused assignment after confirmation, and
		/// can optionally delete its pallet and measurement data. If its order is being withdrawn,
		/// the order cancellation is carried out afterwards.
		/// </summary>
		private void Stop2()
		{
			Odśwież();
			if (wybrany_przydzial == null)
				return;
			Czas_do_blokady = Czas_blokady_max;
			c_SRprzyciski1.TileStart.Enabled = false;
			c_SRprzyciski1.TileStop.Enabled = false;
			c_SRprzyciski1.TileAnulujStart.Enabled = false;
			c_SRprzyciski1.TilePauza.Enabled = false;
			f_timer_s2.Enabled = false;
			Application.DoEvents();

			if (wybrany_przydzial != null)
			{
				if (wybrany_przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku || wybrany_przydzial.StatusPrzydzialu == StatusPrzydzialu.Spauzowane)
				{
					if (adKontrolki.adMsgBox.PopUpPytTN("Anulowanie startu", "Anulować start zadania?", "Anulowanie startu przywróci Przydział produkcji do stanu 'W kolejce' tak jakby start nigdy nie miał miejsca.", "Tak", "Nie") == DialogResult.Yes)
					{
						bool usunPalety = false;
						// The pallet question appears only when pallets or production records
						// exist. When it does not appear, nothing is deleted.
						if (wybrany_przydzial.Palety.Count() > 0 || wybrany_przydzial.OdrzutyProdukcji.Count() > 0)
						{
							// The "Tak - usuń" button answers No, so usunPalety true means the pallet
							// data is deleted.
							if (adKontrolki.adMsgBox.PopUpPytTN("Usuwanie wprowadzonych " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo8Palet.ToLower(), "Usuwanie wprowadzonych " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo8Palet.ToLower(), "Usunąć dane o wyprodukowanych i zużytych " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo12Paletach.ToLower() + "?", "Nie - zostaw", "Tak - usuń") == DialogResult.No)
							{
								usunPalety = true;
							}
						}
						bool usunPomiary = false;
						// The measurement question appears only when active measurements exist.
						if (wybrany_przydzial.Pomiary.Where(x => x.Aktywny).Count() > 0)
						{
							// As above, usunPomiary true means the active measurements are deleted.
							if (adKontrolki.adMsgBox.PopUpPytTN("Usuwanie wprowadzonych pomiarów", "Usuwanie wprowadzonych pomiarów", "Usunąć dane o wyprodukowanych pomiarach?", "Nie - zostaw", "Tak - usuń") == DialogResult.No)
							{
								usunPomiary = true;
							}
						}
						// The technologist's pallet-reservation and series-tracking settings are
						// passed along with the two delete choices.
						if (Program.BazaProdukcji.AnulujStartPrzydzialu(wybrany_przydzial.Id, usunPalety, Ustawienia.Handler.ParametryTechnolog.RezerwacjaPalet, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii, usunPomiary))
						{
							adKontrolki.adMsgBox.PopUpOkej("Anulowanie startu", "Start zadania anulowany", "Start Przydziału produkcji został anulowany. Status powrócił do poprzedniego stanu.", "OK");
							// For an order in withdrawal, the order and this item are cancelled
							// with the stored canceller and station, and then the order is checked
							// for full cancellation.
							if (wybrany_przydzial.PozycjaZlecenia.Zlecenie.StatusZlecenia == StatusZlecenia.Wycofywane)
							{
								Program.BazaProdukcji.AnulujZlecenie(out bool sukces, wybrany_przydzial.PozycjaZlecenia.Zlecenie.Id, wybrany_przydzial.PozycjaZlecenia.Id, wybrany_przydzial.PozycjaZlecenia.Zlecenie.Anulujacy, wybrany_przydzial.PozycjaZlecenia.Zlecenie.StanowiskoAnulujacy, Program.BazaMagazyn);
								Program.BazaProdukcji.CzyZamowienieAnulowaneCalkowicie(wybrany_przydzial.PozycjaZlecenia.Zlecenie_Id);
							}
						}
						else
						{
							adKontrolki.adMsgBox.PopUpError("Błąd anulowania startu", "Błąd anulowania startu zadania", "Podczas anulowania startu zlecenia wystąpił nieokreślony błąd.", "OK");
						}
					}
				}
			}

			Odśwież();
			Czas_do_blokady = Czas_blokady_max;
			f_timer_s2.Enabled = true;
			c_SRprzyciski1.TileStart.Enabled = true;
			c_SRprzyciski1.TileStop.Enabled = true;
			c_SRprzyciski1.TileAnulujStart.Enabled = true;
			c_SRprzyciski1.TilePauza.Enabled = true;
		}

		/// <summary>
		/// Runs every second while the control is enabled. It refreshes times and counts
		/// odswiez_interval down; at 0 it does a full refresh, so with no other refresh a full one
		/// happens on every 61st tick. The customisation hook then receives the timer.
		/// </summary>
		private void f_timer_s_Tick(object sender, EventArgs e)
		{
			if (Enabled)
			{
				OdswiezCzasy();
				if (odswiez_interval > 0)
				{
					odswiez_interval--;
				}
				else
				{
					Odśwież();
					odswiez_interval = 60;
				}
				Rozwiazania.C_Pracownik_OdswiezanieZegara(this, f_timer_s);
			}
		}

		/// <summary>
		/// Lock countdown. At 0 the PIN pad is shown, the attachments drop-down is closed and the
		/// value is set to -1, which stops further triggers until something resets it. The display
		/// clamps -1 to 0, and the label is updated even while the control is disabled.
		/// </summary>
		private void f_timer_s2_Tick(object sender, EventArgs e)
		{
			if (Enabled)
			{
				if (czas_do_blokady > 0)
				{
					czas_do_blokady--;
				}
				if (czas_do_blokady == 0)
				{
					// Zakladka may be null; the countdown still stops at -1.
					if (Zakladka != null) Zakladka.PokazPinPad("", null);
					this.c_SRdodatkoweInfo1.Pliki.CloseDropDown();
					Czas_do_blokady = -1;
				}
			}
			c_SRprzyciski1.UstawDane(pracownik.ToString(), Math.Max(0, Czas_do_blokady));
		}

		/// <summary>
		/// Locks at once: with the countdown at 0, the next f_timer_s2 tick shows the PIN pad.
		/// Setting 0 takes no database lock. The tile is disabled around the change and repainted
		/// by DoEvents.
		/// </summary>
		private void Blokowac()
		{
			c_SRmenu1.TileZablokuj.Enabled = false;
			Application.DoEvents();
			Czas_do_blokady = 0;
			c_SRmenu1.TileZablokuj.Enabled = true;
		}

		/// <summary>
		/// Doubles the countdown while reports are viewed, loads the worker's history and slides to
		/// the reports page.
		/// </summary>
		private void Historia()
		{
			Czas_do_blokady = Czas_blokady_max * 2;
			c_SRmenu1.TileRaporty.Enabled = false;
			Application.DoEvents();

			c_SRraporty1.PokazHistorie(pracownik);
			Application.DoEvents();
			adSliderPanel1.Refresh();
			UstawPage(1);
			c_SRmenu1.TileRaporty.Enabled = true;
		}

		/// <summary>
		/// A manual refresh resets the countdown; the tile stays disabled until Odśwież returns.
		/// </summary>
		private void Odswiezanie()
		{
			Czas_do_blokady = Czas_blokady_max;
			c_SRmenu1.TileOdswiez.Enabled = false;
			Application.DoEvents();

			Odśwież();
			c_SRmenu1.TileOdswiez.Enabled = true;
		}

		/// <summary>
		/// Reflows only the visible page: the reports on page 1, otherwise the pallet panel.
		/// </summary>
		private void C_Pracownik_Resize(object sender, EventArgs e)
		{
			if (adSliderPanel1.aktualna_zakladka == 1)
			{
				c_SRraporty1.UstawWszystko();
			}
			else
			{
				c_SRpalety1.Resizem();
			}
		}

		/// <summary>
		/// Releases the selected assignment from the queue after a supervisor attestation, saving
		/// only the release flag. The countdown is stopped for the dialog and restarted in finally,
		/// even if saving throws.
		/// </summary>
		void Uwolnij()
		{
			try
			{
				c_SRprzydzialy1_ZatrzymajOdliczanie(null, null);

				using (F_Poswiadczenie f_Poswiadczenie = new F_Poswiadczenie())
				{
					if (f_Poswiadczenie.ShowDialog(Stanowisko) == DialogResult.OK)
					{
						wybrany_przydzial.FlagaUwonienia = FlagaUwonieniaPrzydzialu.UwolnionyZKolejki;
						wybrany_przydzial.ZapiszTylkoFlagaUwonienia(Program.BazaProdukcji);
						Odśwież();
						adKontrolki.adMsgBox.PopUpOkej("Uwalnianie Przydziału", "Uwolniono Przydział", "", "OK");
					}
					else
					{
						adKontrolki.adMsgBox.PopUpZakaz("Uwalnianie Przydziału", "Uwalnianie przydziału przerwane", "Uwolnienie Przydziału wymaga poświadczenia Brygadzisty lub Kierownika.", "OK");
					}
				}
			}
			finally
			{
				c_SRprzydzialy1_UruchomOdliczanie(null, null);
			}
		}

		/// <summary>
		/// Unlocks a waiting cascade item after attestation. The order's mode is refreshed first.
		/// Only an item still in KaskadowyCzekajacy is changed; otherwise the attested dialog ends
		/// without a message.
		/// </summary>
		void Klodka()
		{
			try
			{
				c_SRprzydzialy1_ZatrzymajOdliczanie(null, null);

				using (F_Poswiadczenie f_Poswiadczenie = new F_Poswiadczenie())
				{
					if (f_Poswiadczenie.ShowDialog(Stanowisko) == DialogResult.OK)
					{
						wybrany_przydzial.PozycjaZlecenia.Zlecenie.OdswiezTryb(false);
						if (wybrany_przydzial.PozycjaZlecenia.StatusTrybu ==
							StatusTrybuPozycjiZlecenia.KaskadowyCzekajacy)
						{
							wybrany_przydzial.PozycjaZlecenia.StatusTrybu =
								StatusTrybuPozycjiZlecenia.DlaZleceniaOdblokowana;
							wybrany_przydzial.PozycjaZlecenia.ZapiszTylkoStatusTrybu(Program.BazaProdukcji);
							Odśwież();
							adKontrolki.adMsgBox.PopUpOkej("Zwalnianie blokady", "Zwolniono blokadę na pozycji", "", "OK");
						}
					}
					else
					{
						adKontrolki.adMsgBox.PopUpZakaz("Zwalnianie blokady", "Zwalnianie blokady przerwane",
							"Zwolnienie blokady wymaga poświadczenia Brygadzisty lub Kierownika.", "OK");
					}
				}
			}
			finally
			{
				c_SRprzydzialy1_UruchomOdliczanie(null, null);
			}
		}

		/// <summary>
		/// Collapses the task list back to its 160 px strip under the main group. The first call
		/// enables the list, which starts disabled. Stations set to hide tasks by default then hide
		/// it on this and later calls. With zPracownik and the task-selection start screen, the
		/// list is expanded again at once.
		/// </summary>
		public void ZwinWybor(bool zPracownik = false)
		{
			f_tab_0.RowStyles[0].Height = 100;
			f_tab_0.RowStyles[0].SizeType = SizeType.Percent;
			this.f_group_glowny.Visible = true;
			f_tab_0.RowStyles[1].Height = 160;
			f_tab_0.RowStyles[1].SizeType = SizeType.Absolute;
			if (c_SRprzydzialy1.Enabled == false)
			{
				c_SRprzydzialy1.Enabled = true;
				if (Ustawienia.Handler.WybranaStacja.UkryjZadania == UkryjZadaniaStacji.DomyslnieUkryj || Ustawienia.Handler.WybranaStacja.UkryjZadania == UkryjZadaniaStacji.DomyslnieUkryjDuze)
					UkryjPrzydzialy();
			}
			else if (Ustawienia.Handler.WybranaStacja.UkryjZadania == UkryjZadaniaStacji.DomyslnieUkryj || Ustawienia.Handler.WybranaStacja.UkryjZadania == UkryjZadaniaStacji.DomyslnieUkryjDuze)
				UkryjPrzydzialy();
			if (zPracownik)
			{
				if (Ustawienia.Handler.WybranaStacja.Ekran == EkranPoZalogowaniu.WyborZadania)
				{
					c_SRprzydzialy1.f_rozwinWybor_Click(null, null);
				}
			}
		}

		/// <summary>
		/// Expands the task list to full height and hides the main group. Basket stations, whose
		/// parent has Koszykowa set, also get their expand handling.
		/// </summary>
		private void RozwinWybor()
		{
			f_tab_0.RowStyles[0].Height = 0;
			f_tab_0.RowStyles[0].SizeType = SizeType.Absolute;
			this.f_group_glowny.Visible = false;
			f_tab_0.RowStyles[1].Height = 100;
			f_tab_0.RowStyles[1].SizeType = SizeType.Percent;

			c_SRprzydzialy1.Visible = true;
			c_SRprzydzialy1.Enabled = true;
			if (this.Stanowisko.Ojciec.Koszykowa)
			{
				c_SRprzydzialy1.PrzyRozwijaniu();
			}
		}

		/// <summary>
		/// Hands the station over after confirmation. On success the station is reloaded and the
		/// timers, including the reports timer, are stopped so no tick reaches this control after
		/// Dispose. The main form then closes the tab with the reloaded station. On failure the
		/// reason is shown and the screen refreshed.
		/// </summary>
		void OddajStanowisko()
		{
			Czas_do_blokady = Czas_blokady_max;

			if (adKontrolki.adMsgBox.PopUpPytTC("Przekazanie Stanowiska", "Potwierdź przekazania Stanowiska", "", "Potwierdzam", "Anuluj") == DialogResult.Yes)
			{
				if (Program.BazaProdukcji.OddajStanowisko(out string blad, Stanowisko.Id, Ustawienia.Handler.ParametryOgolne.IloscZmian, Ustawienia.Handler.ParametryOgolne.Zmiany, -1, false))
				{
					if (Stanowisko.Wczytaj(out Stanowisko stanowiskoPowr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Stanowisko.Id, false))
					{
						f_timer_s.Enabled = false;
						f_timer_s2.Enabled = false;

						c_SRraporty1.f_timer_50.Enabled = false;
						Dispose();
						((F_Glowne)Zakladka.FindForm()).ZamknijZakladke(stanowiskoPowr);
					}
				}
				else
				{
					adKontrolki.adMsgBox.PopUpZakaz("Przekazywanie Stanowiska", "Nie można Przekazać tego Stanowiska: " + blad, "Nie można przekazać Stanowiska innemu Pracownikowi, jeśli na danym Stanowisku są aktywne Przydziały produkcji.", "OK");
					Odśwież();
				}
			}
		}

		/// <summary>
		/// One-shot timer. It disables itself first, so the alert opens once each time the timer is
		/// enabled, then shows flag alerts for the assignments from the last list refresh, if there
		/// are any.
		/// </summary>
		private void f_poPokazaniu_Tick(object sender, EventArgs e)
		{
			f_poPokazaniu.Enabled = false;
			if (pokazanePrzydzialy != null && pokazanePrzydzialy.Count() > 0)
			{
				F_AlertFlag.PopUp(pokazanePrzydzialy);
			}
		}

		/// <summary>
		/// Attachments button. The countdown is doubled and both timers are stopped while
		/// attachments are open. The customisation hook gets the first chance; if it does not
		/// handle the click and the large window is configured, that window is shown. In both cases
		/// ClickButtonHandled is set true.
		/// </summary>
		void adPlikiButton1_ClickButton(adPlikiButton adPlikiButton)
		{
			Czas_do_blokady = Czas_blokady_max * 2;
			f_timer_s2.Enabled = false;
			Program.Pracownik_Glowne.f_timer_3s.Enabled = false;
			Application.DoEvents();
			Program.Pracownik_Glowne.f_timer_3s.Enabled = false;

			if (wybrany_przydzial != null && wybrany_przydzial.PozycjaZlecenia != null && wybrany_przydzial.PozycjaZlecenia.TowarGT != null)
			{
				if (Rozwiazania.BibliotekaPlikow_ZalacznikiClick(wybrany_przydzial.PozycjaZlecenia.TowarGT, wybrany_przydzial.NormaProdukcji))
				{
					adPlikiButton.ClickButtonHandled = true;
				}
				else
				{
					if (Ustawienia.Handler.ParametryBibliotekiPlikow.DuzeOknoZalacznikow)
					{
						F_ZalacznikiOkno.PopUp(wybrany_przydzial.PozycjaZlecenia.TowarGT, wybrany_przydzial.NormaProdukcji,
							wybrany_przydzial.PozycjaZlecenia, wybrany_przydzial, Ustawienia.Handler.WybranaStacja, pracownik, false);
						adPlikiButton.ClickButtonHandled = true;
					}
				}
			}
			else
			{
				// With no selection or product, the hook is asked with nulls, and the large window
				// is not offered.
				if (Rozwiazania.BibliotekaPlikow_ZalacznikiClick(null, null))
				{
					adPlikiButton.ClickButtonHandled = true;
				}
			}
			Czas_do_blokady = Czas_blokady_max;
			f_timer_s2.Enabled = true;
			Program.Pracownik_Glowne.f_timer_3s.Enabled = true;
		}

		/// <summary>
		/// A touch on a panel counts as activity and restarts the lock countdown.
		/// </summary>
		void c_SRsurowce1_Dotknieto(object sender, EventArgs e)
		{
			Czas_do_blokady = Czas_blokady_max;
		}

		void c_SRmenu1_Blokada(object sender, EventArgs e)
		{
			Blokowac();
		}

		void c_SRmenu1_Raporty(object sender, EventArgs e)
		{
			Historia();
		}

		void c_SRmenu1_Odswiez(object sender, EventArgs e)
		{
			Odswiezanie();
		}

		void c_SRmenu1_PrzekazStanowisko(object sender, EventArgs e)
		{
			OddajStanowisko();
		}

		/// <summary>
		/// Touching the extra-info panel, which also holds the attachments list, gives twice the
		/// normal time.
		/// </summary>
		void c_SRdodatkoweInfo1_Dotknieto(object sender, EventArgs e)
		{
			Czas_do_blokady = Czas_blokady_max * 2;
		}

		void c_SRraporty1_Blokada(object sender, EventArgs e)
		{
			Blokowac();
		}

		/// <summary>
		/// Returns from the reports: hides the history and goes back to the task page.
		/// </summary>
		void c_SRraporty1_Powrot_1(object sender, EventArgs e)
		{
			Czas_do_blokady = Czas_blokady_max;
			c_SRraporty1.SchowajHistorie();
			UstawPage(0);
		}

		void c_SRraporty1_Dotknieto_1(object sender, EventArgs e)
		{
			Czas_do_blokady = Czas_blokady_max;
		}

		void c_SRprzyciski1_Start(object sender, EventArgs e)
		{
			Start();
		}

		void c_SRprzyciski1_Pauza(object sender, EventArgs e)
		{
			Pauza();
		}

		void c_SRprzyciski1_Stop(object sender, EventArgs e)
		{
			Stop();
		}

		void c_SRprzyciski1_Anuluj(object sender, EventArgs e)
		{
			Stop2();
		}

		void c_SRprzyciski1_Uwolnij(object sender, EventArgs e)
		{
			Uwolnij();
		}

		void c_SRprzyciski1_Blokada(object sender, EventArgs e)
		{
			Klodka();
		}

		void c_SRdodatkoweInfo1_PrzyciskZalacznikow(object sender, EventArgs e)
		{
			// The sender is the panel's adPlikiButton.
			adPlikiButton1_ClickButton((adPlikiButton)sender);
		}

		void c_SRprzydzialy1_Koszykowy_Click(object sender, TileItemEventArgs e)
		{
			PrzydzialKoszykowy_ItemClick(sender, e);
		}

		void c_SRprzydzialy1_Przydzial_Click(object sender, TileItemEventArgs e)
		{
			Przydzial_ItemClick(sender, e);
		}

		void c_SRprzydzialy1_Faktow_Click(object sender, TileItemEventArgs e)
		{
			Faktow_ItemClick(sender, e);
		}

		void c_SRprzydzialy1_Zwin_Wybor(object sender, EventArgs e)
		{
			ZwinWybor();
		}

		void c_SRprzydzialy1_Rozwin_Wybor(object sender, EventArgs e)
		{
			RozwinWybor();
		}

		void c_SRprzydzialy1_Dotknieto(object sender, EventArgs e)
		{
			Czas_do_blokady = Czas_blokady_max;
		}

		/// <summary>
		/// Tag holds "0" while the list is shown and "1" while it is hidden. UkryjPrzydzialy and
		/// PokazPrzydzialy flip it together with the icon and the text.
		/// </summary>
		private void f_ukryjPrzydzialy_Click(object sender, EventArgs e)
		{
			if (f_ukryjPrzydzialy.Tag == "0")
			{
				UkryjPrzydzialy();
			}
			else
			{
				PokazPrzydzialy();
			}
		}

		/// <summary>
		/// Hides the list by shrinking row 1 of f_tab_0 to 0 px.
		/// </summary>
		private void UkryjPrzydzialy()
		{
			f_tab_0.RowStyles[1].Height = 0;
			c_SRprzydzialy1.Visible = false;
			f_ukryjPrzydzialy.Image = Resources.rozwin;
			f_ukryjPrzydzialy.Text = "pokaż listę zadań";
			f_ukryjPrzydzialy.Tag = "1";
		}

		/// <summary>
		/// Restores the 160 px row. In the two "large" modes the list is also expanded to full
		/// height.
		/// </summary>
		private void PokazPrzydzialy()
		{
			f_tab_0.RowStyles[1].Height = 160;
			c_SRprzydzialy1.Visible = true;
			f_ukryjPrzydzialy.Image = Resources.zwin;
			f_ukryjPrzydzialy.Text = "ukryj listę zadań";
			f_ukryjPrzydzialy.Tag = "0";
			if (Ustawienia.Handler.WybranaStacja.UkryjZadania ==
				UkryjZadaniaStacji.DomyslnieUkryjDuze ||
				Ustawienia.Handler.WybranaStacja.UkryjZadania ==
				UkryjZadaniaStacji.DomyslniePokazDuze)
			{
				c_SRprzydzialy1.f_rozwinWybor_Click(1, null);
			}
		}

		/// <summary>
		/// Used around the pallet and measurement dialogs. It resets the countdown and stops both
		/// timers until WznowBlokowanie restarts them and refreshes the screen.
		/// </summary>
		void c_SRpalety1_ZatrzymajBlokowanie(object sender, EventArgs e)
		{
			Czas_do_blokady = Czas_blokady_max;
			f_timer_s2.Enabled = false;
			Program.Pracownik_Glowne.f_timer_3s.Enabled = false;
			Application.DoEvents();
		}

		void c_SRpalety1_WznowBlokowanie(object sender, EventArgs e)
		{
			Czas_do_blokady = Czas_blokady_max;
			f_timer_s2.Enabled = true;
			Program.Pracownik_Glowne.f_timer_3s.Enabled = true;
			Odśwież();
		}

		/// <summary>
		/// Offers to finish once the output pallets reach the planned quantity, for example 60 + 40
		/// against 100. Stop restores the timers itself; the Back answer restores them here.
		/// </summary>
		void c_SRpalety1_DodanoPaleteWyjscia(object sender, EventArgs e)
		{
			if (wybrany_przydzial != null)
			{
				if (wybrany_przydzial.Palety.Sum(p => p.Ilosc) >= wybrany_przydzial.Ilosc)
				{
					Czas_do_blokady = Czas_blokady_max;
					f_timer_s2.Enabled = false;
					Program.Pracownik_Glowne.f_timer_3s.Enabled = false;
					Application.DoEvents();
					if (adKontrolki.adMsgBox.PopUpPytTC("Zakończenie zadania", "Zakończenie zadania", "Wyprodukowano już zadaną ilość. Zakończyć aktualne zadanie?",
						"Zakończ", "Wstecz") == DialogResult.Yes)
					{
						Stop();
					}
					else
					{
						f_timer_s2.Enabled = true;
						Program.Pracownik_Glowne.f_timer_3s.Enabled = true;
						Czas_do_blokady = Czas_blokady_max;
					}

				}
			}
		}

		void c_SRpalety1_Dotknieto(object sender, EventArgs e)
		{
			Czas_do_blokady = Czas_blokady_max;
		}

		/// <summary>
		/// Also called directly with null arguments by Uwolnij and Klodka.
		/// </summary>
		void c_SRprzydzialy1_ZatrzymajOdliczanie(object sender, EventArgs e)
		{
			Czas_do_blokady = Czas_blokady_max;
			f_timer_s2.Enabled = false;
			Application.DoEvents();
		}

		void c_SRprzydzialy1_UruchomOdliczanie(object sender, EventArgs e)
		{
			Czas_do_blokady = Czas_blokady_max;
			f_timer_s2.Enabled = true;
			Application.DoEvents();
		}

		private void c_SRnorma1_Dotknieto(object sender, EventArgs e)
		{
			Czas_do_blokady = Czas_blokady_max;
		}

		private void c_SPomiary1_Dotknieto(object sender, EventArgs e)
		{
			Czas_do_blokady = Czas_blokady_max;
		}

		/// <summary>
		/// Showing or hiding the measurements reflows the grid.
		/// </summary>
		private void c_SPomiary1_PokazanoPomiary(object sender, EventArgs e)
		{
			PokazUklad();
		}

		private void c_SPomiary1_UkrytoPomiary(object sender, EventArgs e)
		{
			PokazUklad();
		}

		/// <summary>
		/// One-shot flag for the next DodajPomiar. It is passed to the measurement dialog and
		/// cleared after the dialog, whatever the result.
		/// </summary>
		public bool pomiarBezAnuluj = false;

		/// <summary>
		/// Public, so it can be triggered from outside the control. The timers pause during the
		/// dialog, and on OK the measurements panel reloads.
		/// </summary>
		public void c_SPomiary1_DodajPomiar(object sender, EventArgs e)
		{
			c_SRpalety1_ZatrzymajBlokowanie(sender, e);
			if (F_Pomiary.PopUp(wybrany_przydzial, stanowisko, pracownik, Ustawienia.Handler.WybranaStacja, false, pomiarBezAnuluj) == DialogResult.OK)
			{
				c_SPomiary1.PokazPomiary();
			}
			pomiarBezAnuluj = false;
			c_SRpalety1_WznowBlokowanie(sender, e);
		}

		private void c_SPomiary1_PodgladPomiar(object sender, EventArgs e)
		{
			c_SRpalety1_ZatrzymajBlokowanie(sender, e);
			// Opens the same dialog in preview mode (true), and never with the no-cancel flag.
			if (F_Pomiary.PopUp(wybrany_przydzial, stanowisko, pracownik, Ustawienia.Handler.WybranaStacja, true, false) == DialogResult.OK)
			{
				c_SPomiary1.PokazPomiary();
			}
			c_SRpalety1_WznowBlokowanie(sender, e);
		}
	}
}
