/*
 * Handles the production-order form's two save buttons and its live edits of due date and notes.
 * Accepting runs validation and a client-specific veto, can ask for a warehouse and issue one ZD
 * document per supplier, and names a new order from the yearly counter. It then copies the form
 * fields into zlecenie, saves it as Aktywne and runs the post-acceptance steps: client hook,
 * automatic assignment, goods reservation and Sfera.ZmienionoStatusZP. Save-only stores the same
 * fields as TylkoZapisane. The field handlers write straight to the database only while the order
 * is active and adGrupa1 is enabled.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using adWspolne;
using Produkcja.SferaSubiekt;
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolki.Okna;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
public partial class F_Zlecenie : Form
{
	#region ------------------------------------------------------------ PRZYCISKI / PASKI --------------------------------------------------


	private void f_akceptuj_Click(object sender, EventArgs e)
	{
		// The confirmation comes before any check, so answering No leaves the order and the
		// database untouched.
		if (MessageBox.Show("Dane są poprawne?", "Akceptacja zlecenia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

		bool warunkiPoprawne;
		// A false result shows the warning at the bottom only when warunkiPoprawne is also false;
		// a false result with warunkiPoprawne true ends the click silently.
		if (WalidacjaPol(out warunkiPoprawne, false))
		{
			// przekazujemy sprawdzenie na potrzeby klienta
			bool anulowac = false;
			// The client-specific hook can set anulowac to stop here, before a name is drawn, a ZD
			// is issued or anything is saved.
			IndywidualneRozwiazania.Rozwiazania.DodatkowaWalidacjaZleceniaProdukcji(this, zlecenie, powiazania, out anulowac);
			if (anulowac) return;

			// wybór magazynu dla ZD jeżeli jest coś do zaopatrzenia na ZP
			IMagazynERP uprawnionyDoMagazynu = null;
			// The warehouse is asked for under the same condition that later issues ZD documents,
			// so uprawnionyDoMagazynu is set whenever that branch uses its Id. Cancelling the
			// dialog returns before numbering, so nothing is written.
			if (f_utworzZD.Checked && zlecenie.Elementy.Count(x => !x.DoUsuniecia) > 0)
			{
				using (adInputListBox<IMagazynERP> okno_WybierzMagazyn = new adInputListBox<IMagazynERP>())
				{
					if (okno_WybierzMagazyn.ShowDialog("Wybierz magazyn na dokumenty ZD", "Wybór magazynu", Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT.Dostepne_Magazyny, "", null) == DialogResult.OK)
					{
						uprawnionyDoMagazynu = okno_WybierzMagazyn.ResultValue;
					}
					else
					{
						MessageBox.Show("Nie wybrano magazynu na dokumeny ZD", "Brak magazynu", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
			}

			// sprawdzenie czy nazwa jest pusta (nowe zlecenie produkcji)
			if (zlecenie.Nazwa == "")
			{
				int numer = 0;
				// The counter is drawn only for an order with an empty name, so re-accepting a
				// saved order keeps its number. It is the counter of the year of acceptance, the
				// year the name carries, also for a draft created the year before.
				DateTime teraz = Ustawienia.Handler.CzasNow;
				// A failed counter read returns before any ZD is issued, so no document has to be
				// removed. On success the name exists before the ZD step, which passes
				// zlecenie.Nazwa to each document.
				if (Program.BazaProdukcji.PobierzNumerator(out numer, teraz, TypObiektu.ZlecenieProdukcji, false))
				{
					// Number 7 gives "ZP 0007/" plus the current year; PadLeft only pads, so 12345
					// stays five digits.
					zlecenie.Nazwa = "ZP " + numer.ToString().PadLeft(4, '0') + "/" + teraz.Year;
				}
				else
				{
					MessageBox.Show("Błąd zapisu danych do bazy", "Błąd bazy", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			// wystawienie dokumentów ZD
			if (f_utworzZD.Checked && zlecenie.Elementy.Count(x => !x.DoUsuniecia) > 0)
			{
				// Only elements of kind TowaryDoZamowienia that are not marked for deletion are
				// grouped, keyed by the goods' primary supplier. For example, three elements with
				// suppliers 5, 5 and 9 give two keys, and so two ZD documents.
				var towaryZP = new Dictionary<int, List<adBazaProdukcja.Encje.ZlecenieElement>>(); // id dostawcy => towary
				foreach (var towar in zlecenie.Elementy.Where(x => x.Rodzaj == RodzajElementu.TowaryDoZamowienia && !x.DoUsuniecia))
				{
					if (!towaryZP.ContainsKey(towar.TowarGT.PodstDostawca_Id)) towaryZP.Add(towar.TowarGT.PodstDostawca_Id, new List<adBazaProdukcja.Encje.ZlecenieElement>());
					towaryZP[towar.TowarGT.PodstDostawca_Id].Add(towar);
				}

				var idDokumentowZD = new List<int>();
				foreach (var towarKontrahenta in towaryZP)
				{
					int idWystawionegoDokumentu;
					// Each supplier's call gets the order name, the ERP documents of the order's
					// ZK list, and a Towar_Id to Ilosc map. The map is limited to the Komplet,
					// Towar and Usluga goods kinds. ToDictionary needs each Towar_Id to occur once
					// per supplier group and throws ArgumentException on a repeat.
					if (Sfera.WystawZDNaElementy(out idWystawionegoDokumentu, zlecenie.Nazwa, towarKontrahenta.Key, zlecenie.Dokumenty[TypDokumentuGT.ZK].Select(x => x.DokumentGT).ToArray(), towarKontrahenta.Value.Where(x => x.TowarGT.Rodzaj == RodzajTowaruERP.Komplet || x.TowarGT.Rodzaj == RodzajTowaruERP.Towar || x.TowarGT.Rodzaj == RodzajTowaruERP.Usluga).ToDictionary(x => x.Towar_Id, x => x.Ilosc), true, uprawnionyDoMagazynu.Id))
					{
						idDokumentowZD.Add(idWystawionegoDokumentu);
					}
					else
					{
						MessageBox.Show("Błąd wystawiania dokumentu ZD.", "Nie wystawiono ZD", MessageBoxButtons.OK, MessageBoxIcon.Error);
						// On the first failure, every ZD already issued in this loop is deleted
						// again, so the order is never left with only part of its supplier
						// documents.
						foreach (var idDokumentu in idDokumentowZD) { Sfera.UsunDokument(idDokumentu, Ustawienia.Handler.ParametryOgolne.IgnorujUprawnienia); }
						return;
					}
				}

				foreach (var idDokumentu in idDokumentowZD)
				{
					// Each issued ZD is linked to the order in memory with Id 0, before the order
					// itself is saved below.
					zlecenie.Dokumenty[TypDokumentuGT.ZD].Add(new adBazaProdukcja.Encje.ZlecenieDokument(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, (adBazaProdukcja.Encje._Buffor)null) { Id = 0, Typ = TypDokumentuGT.ZD, Dokument_Id = idDokumentu, Zlecenie = zlecenie });
				}
			}

			// uzupełnienie pozostałych danych
			zlecenie.Termin = f_termin.Value;
			// Entries 0 and 1 of the contractor list mean no contractor; only entries from index 2
			// on are cast to IKontrahentERP.
			if (f_kontrahent.ValueControl.SelectedIndex == 0 || f_kontrahent.ValueControl.SelectedIndex == 1) zlecenie.Kontrahent = null;
			else zlecenie.Kontrahent = (IKontrahentERP)f_kontrahent.ValueControl.SelectedItem;
			zlecenie.Tryb = adBazaProdukcja.Encje.ExStatusZlecenia.StringNaTryb(TrybZlecenia.NONE, f_tryb.ValueControl.SelectedItem.NaString());
			zlecenie.Info = f_uwagi.Value;
			zlecenie.StatusZlecenia = StatusZlecenia.Aktywne;
			zlecenie.Akceptujacy = Ustawienia.Handler.WybranyUżytkownik;
			// The acceptance date comes from the server clock, while the name's year above comes
			// from Ustawienia.Handler.CzasNow.
			zlecenie.DataAkceptacji = Program.BazaProdukcji.CzasSerwera(false);
			// The accepting station is the first entry of the user's station array.
			zlecenie.StanowiskoAkceptujacy = Ustawienia.Handler.WybranyUzytkownikStanowisko[0];

			// zapis i obsługa danych po akceptacji
			if (zlecenie.Zapisz(Program.BazaProdukcji, true) && zlecenie.ZapiszTylkoDrobneZmiany(Program.BazaProdukcji))
			{
				// INDYWIDUALNE przekazujemy metodę do użycia po akceptacji do klienta
				IndywidualneRozwiazania.Rozwiazania.PoAkceptacjiZleceniaProdukcji(this, zlecenie, powiazania, out anulowac);
				// This runs only after both Zapisz and ZapiszTylkoDrobneZmiany succeed. If the
				// post-acceptance hook sets anulowac, assignment, reservation and the status
				// notice are skipped and DialogResult stays unset. The order is then already
				// stored as Aktywne.
				if (!anulowac)
				{ 
					// automatyczne przydzielanie
					if (Ustawienia.Handler.ParametryKadr.AutoPrzydzielanie != UstawieniaProdukcja.ParametryKadr.AutomatycznePrzydzielanie.NieAutomatycznie)
					{
						// Any visible wait form is closed before a new one opens. Errors in
						// showing it are swallowed, so the assignment runs even without the wait
						// form.
						try
						{
							if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();
							Type frmTyp = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
							DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, frmTyp, false, false);
							DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
							DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Automatyczne przydzielanie");
						}
						catch { } // nie działa wyświetlanie informacji o ładowaniu

						Stanowisko[] stanowiska = null;
						// Only positions that are not marked for deletion, already have a database
						// Id and have AutoRodzaj set are passed on. DomyslnieTakNabrygade maps to
						// NaBrygade and DomyslnieTakNa1stanowisko to Na1Stanowisko; any other
						// automatic setting maps to Sprawdz1PozniejZespol. The next three flags
						// come from one RodzajPrzydzielania value, so at most one of them is true;
						// the same holds for the two PrzydzialyAkordowe flags.
						bool przydzielono = Program.BazaProdukcji.AutomatyczniePrzydziel(out stanowiska, zlecenie.Pozycje.Where(p => !p.DoUsuniecia && p.Id != 0 && p.AutoRodzaj).ToArray(), Ustawienia.Handler.WybranyUżytkownik, (Ustawienia.Handler.ParametryKadr.AutoPrzydzielanie == UstawieniaProdukcja.ParametryKadr.AutomatycznePrzydzielanie.DomyslnieTakNabrygade ? RodzajAutoPrzydzielania.NaBrygade : (Ustawienia.Handler.ParametryKadr.AutoPrzydzielanie == UstawieniaProdukcja.ParametryKadr.AutomatycznePrzydzielanie.DomyslnieTakNa1stanowisko ? RodzajAutoPrzydzielania.Na1Stanowisko : RodzajAutoPrzydzielania.Sprawdz1PozniejZespol)), Ustawienia.Handler.ParametryKadr.RodzajPrzydzielania == UstawieniaProdukcja.ParametryKadr.RodzajAutomatycznegoPrzydzielania.Na3miejsce, Ustawienia.Handler.ParametryKadr.RodzajPrzydzielania == UstawieniaProdukcja.ParametryKadr.RodzajAutomatycznegoPrzydzielania.WedlugTerminu, Ustawienia.Handler.ParametryKadr.RodzajPrzydzielania == UstawieniaProdukcja.ParametryKadr.RodzajAutomatycznegoPrzydzielania.WedlugMaszyny,Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe,Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoKolejkowe, Ustawienia.Handler.ParametryOgolne.PrzenosUwagiNaPrzydzialy, Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.Specjalna1]);
						if (przydzielono)
						{
							if (stanowiska != null)
							{
								// For each station returned by the assignment, the generator
								// refreshes that station's assignment buffer. It is built with the
								// user's first station, or with null when the user has no station
								// array.
								var generator = new Interfejs.Kierownictwo.Harmonogram30.GeneratorBloczkow(Ustawienia.Handler.WybranyUzytkownikStanowisko == null ? null : Ustawienia.Handler.WybranyUzytkownikStanowisko[0]);
								foreach (var stanowisko in stanowiska)
								{
									bool ef;
									generator.Buffor_przydzialyStanowisk(out ef, stanowisko.Id, true, null, null, this);
								}
							}
						}

						try
						{
							if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
						}
						catch { } // nie działa wyświetlanie informacji o ładowaniu
						// A failed assignment is reported once the wait form is closed; the order
						// stays accepted.
						if (!przydzielono) MessageBox.Show("Błąd automatycznego przydzielania.", "Błąd dodawania Przydziału", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

					// rezerwacja towarów
					if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
					{
						try
						{
							if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();
							Type frmTyp = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
							DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, frmTyp, false, false);
							DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
							DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Rezerwacja towarów");
						}
						catch { } // nie działa wyświetlanie informacji o ładowaniu

						// The komplety flag is true for TylkoKomplety or KompletySurowce, and the
						// raw-material flag for TylkoSurowce or KompletySurowce. The mass-element
						// feature id is 0 when ElementyMasowe is off.
						bool ef = Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(zlecenie.Id, null, null,
							Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce,
							Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce,
							false, !Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? 0 : Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId,
							Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, false,
							Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);

						try
						{
							if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
						}
						catch { } // nie działa wyświetlanie informacji o ładowaniu
					}

					// The status notice runs after assignment and reservation, and setting
					// DialogResult to OK closes the form as accepted.
					Sfera.ZmienionoStatusZP(zlecenie.Id);
					zlecenie.OdswiezTryb(false);
					MessageBox.Show("Dodano nowe Zlecenie produkcji", "Zlecenie produkcji zaakceptowane", MessageBoxButtons.OK, MessageBoxIcon.Information);
					DialogResult = DialogResult.OK;
				}
			}
			else
			{
				// After a failed save, the status and acceptor fields are set back in memory to a
				// saved-only order. The drawn name and any issued ZD documents stay on the order.
				zlecenie.StatusZlecenia = StatusZlecenia.TylkoZapisane;
				zlecenie.Akceptujacy = null;
				zlecenie.DataAkceptacji = Program.BazaProdukcji.CzasSerwera(false);
				zlecenie.StanowiskoAkceptujacy = null;
				MessageBox.Show("Błąd zapisu danych do bazy", "Błąd bazy Produkcja GT", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		else
		{
			if (!warunkiPoprawne) MessageBox.Show("Nie wszystkie dane zamówienia są uzupełnione poprawnie.", "Błędne dane", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}

	/// <summary>
	/// Save-only skips confirmation, validation, the client hooks, naming and ZD issuing, and
	/// always stores the order as TylkoZapisane.
	/// </summary>
	private void f_tylkoZapisz_Click(object sender, EventArgs e)
	{
		zlecenie.Termin = f_termin.Value;
		if (f_kontrahent.ValueControl.SelectedIndex == 0 || f_kontrahent.ValueControl.SelectedIndex == 1) zlecenie.Kontrahent = null;
		else zlecenie.Kontrahent = (IKontrahentERP)f_kontrahent.ValueControl.SelectedItem;
		zlecenie.Tryb = adBazaProdukcja.Encje.ExStatusZlecenia.StringNaTryb(TrybZlecenia.NONE, f_tryb.ValueControl.SelectedItem.NaString());
		zlecenie.Info = f_uwagi.Value;
		zlecenie.StatusZlecenia = StatusZlecenia.TylkoZapisane;
		// nowe is read before Zapisz, and reservation and Sfera.ZmienionoStatusZP run only when it
		// is true, so re-saving an existing draft skips both.
		bool nowe = zlecenie.Id == 0;

		if (zlecenie.Zapisz(Program.BazaProdukcji, true))
		{
			if (nowe)
			{
				// rezerwacja towarów
				if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
				{
					bool ef = Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(zlecenie.Id, null, null,
						Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce,
						Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce,
						false, !Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? 0 : Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId,
						Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, false,
						Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);
				}

				Sfera.ZmienionoStatusZP(zlecenie.Id);
			}

			MessageBox.Show("Zapisano Zlecenie produkcji", "Zlecenie produkcji zapisane", MessageBoxButtons.OK, MessageBoxIcon.Information);
			DialogResult = DialogResult.OK;
		}
		else
		{
			MessageBox.Show("Błąd zapisu danych do bazy", "Błąd bazy Produkcja GT", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}

	#endregion ------------------------------------------------------------ PRZYCISKI / PASKI --------------------------------------------------


	#region ------------------------------------------------------------ ZDARZENIA TERMIN uwagi --------------------------------------------------

	/// <summary>
	/// wybranoTermin is set on every change. The change is persisted only for an active order while
	/// adGrupa1 is enabled, and then only the date part is kept, whereas both buttons store the
	/// full f_termin.Value.
	/// </summary>
	private void f_termin_ValueControl_ValueChanged(object sender, EventArgs e)
	{
		wybranoTermin = true;

		if (adGrupa1.Enabled && zlecenie.StatusZlecenia == StatusZlecenia.Aktywne)
		{
			zlecenie.Termin = f_termin.Value.Date;
			zlecenie.ZapiszTylkoDrobneZmiany(Program.BazaProdukcji);
		}
	}

	/// <summary>
	/// For an active order, every text change is written to the database straight away through
	/// ZapiszTylkoDrobneZmiany.
	/// </summary>
	private void f_uwagi_ValueControl_TextChanged(object sender, EventArgs e)
	{
		if (adGrupa1.Enabled && zlecenie.StatusZlecenia == StatusZlecenia.Aktywne)
		{
			zlecenie.Info = f_uwagi.Value;
			zlecenie.ZapiszTylkoDrobneZmiany(Program.BazaProdukcji);
		}
	}
	#endregion ------------------------------------------------------------ ZDARZENIA TERMIN uwagi --------------------------------------------------
}
}
