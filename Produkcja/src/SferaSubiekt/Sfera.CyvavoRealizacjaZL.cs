/*
 * Builds an ERP inter-warehouse transfer (MM) for the basket-group goods on a logistics order (ZL)
 * document, without running production. It checks that the ERP is Subiekt GT or Navireo, loads the
 * ZL line records and shows a wait form. It then opens a Sfera or Navireo session and fills the MM
 * from the finished-goods warehouse to the ZL's warehouse. If the MM gets a positive identifier,
 * it links the MM to the ZL, stamps a custom field on the ZL, writes a service log and updates the
 * unblocked line records. Every COM object and the session are released in the finally block,
 * whatever the path.
 */
using System;
using System.Linq;
using InsERT;
using System.Windows.Forms;
using tordeTo;
using tordeTo.Encje;
using adBazaProdukcja;
using soldeRio;
using adBazaProdukcja.Encje;
using zenmeLor;
using DevExpress.XtraReports.UI;
using DevExpress.XtraScheduler;
using System.Runtime.InteropServices;
using dordaVio.Encje;
using Produkcja.IndywidualneRozwiazania.Cyvavo;

namespace Produkcja.SferaSubiekt {
	public static partial class Sfera {

		/// <summary>
		/// Returns true when the work finished, or when no goods qualified for the MM. On false,
		/// err holds the reason. With wyswietl set, the MM is shown to the user rather than saved
		/// directly. wylaczUprawnienia is passed only to the Navireo start-up.
		/// </summary>
		public static bool Cyvavo_ZrealizujZLbezProdukcji(out string err, Form okno, IUzytkownikERP innyUser, IDokumentERP dokZL, bool wyswietl, bool wylaczUprawnienia) {
			InsERT.GT gt = null;
			InsERT.Subiekt s = null;
			InsERT.Navireo n = null;
			bool ret = true;
			InsERT.SuDokumentyManager mng = null;
			InsERT.SuDokument dokument = null;
			InsERT.SuDokument polecenie = null;
			InsERT.SuPozycje towary = null;

			dokZL.PozycjeDokumentu = null;

			err = "";
			int id = 0;
			string numerPelny = "";

			try {

				// Both early returns here still pass through the finally block, where every COM
				// reference is still null.
				if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT) {
					err = "Brak ERP";
					return false;
				}

				ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] pozycjeZL;
				// Fetches the stored records only for basket-group goods lines, keyed by line id.
				// Either a failed fetch or a null result stops the method before any ERP session
				// is opened.
				if (!CyvavoBazaGTExt.PobierzPozycjeZLwgIdPozycjiDokZL(Program.BazaMagazyn, out pozycjeZL, dokZL.PozycjeDokumentu.Where(p => p.RodzajTowaru == RodzajTowaruERP.Towar && p.Towar != null && (p.Towar.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze || p.Towar.GrupaTowaru_Id == RI_ZP.Cyvavo_GrupaKosze2)).Select(p => p.Id).ToArray()) || pozycjeZL == null) {
					err = "Błąd wczytywania pozycji z dokumentu ZL";
					return false;
				}

				// Any failure of the wait form is swallowed, so a splash problem cannot abort the
				// transfer.
				try {
					if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
						DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();
					Type FormType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
					DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, FormType, false, false);

					DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
					if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
						DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
					if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
						DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
					Application.DoEvents();
				} catch {
				}


				// Only one of the two start-up branches runs. Whichever runs sets mng, which every
				// later document call depends on.
				if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) {
					if (!Sfera.UruchomSfere(out err, out gt, out s, RI_ZP.Cyvavo_MagazynWyrobowH45, innyUser, true)) {
						ZamknijSfere(gt, s);
						err = "Błąd uruchamiania Subiekta GT.";
						return false;
					}
					mng = s.SuDokumentyManager;
				}

				if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) {
					if (!Sfera.UruchomNavireo(out err, out n, RI_ZP.Cyvavo_MagazynWyrobowH45, innyUser, wylaczUprawnienia)) {
						ZamknijNavireo(n);
						err = "Błąd uruchamiania Navireo.";
						return false;
					}
					mng = n.SuDokumentyManager;
				}
								
				// The sending warehouse is fixed; the receiving one is the ZL's own warehouse.
				polecenie = mng.DodajMM();
				towary = polecenie.Pozycje;
				polecenie.MagazynNadawczyId = RI_ZP.Cyvavo_MagazynWyrobowH45;

				polecenie.MagazynOdbiorczyId = dokZL.Magazyn_Id;

				// Takes only basket-group goods with a positive stock quantity. A line with no
				// matching record in pozycjeZL counts as unblocked. When several records match, only the
				// first one's flag decides.
				foreach (var p in dokZL.PozycjeDokumentu.Where(p => p.RodzajTowaru == RodzajTowaruERP.Towar &&
																	p.Towar != null &&
																	(p.Towar.GrupaTowaru.Id == RI_ZP.Cyvavo_GrupaKosze || p.Towar.GrupaTowaru.Id == RI_ZP.Cyvavo_GrupaKosze2) &&
																	p.IloscMagazynowa > 0 &&
																	(pozycjeZL.Count(q => q.ZleceniePozycjaId == p.Id) == 0 || !pozycjeZL.First(q => q.ZleceniePozycjaId == p.Id).Zablokowane))) {
					// jezeli jakas ze wszystkich pozycji zbazy jest zablokowana to nie wyciagam prefabykantow z ilosci
					InsERT.SuPozycja t = null;
					// Each line object is released right after its quantity is set, even if
					// setting it throws.
					try {
						t = towary.Dodaj(p.Towar_Id);
						t.IloscJm = p.IloscMagazynowa;
					} finally {
						if (t != null) {
							MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(t);
							t = null;
						}
					}
				}

				// Carries the ZL number into the MM notes.
				polecenie.Uwagi = "Automatyczny dokument MM poza produkcją pod realizację " + dokZL.NrPelny;


				// With no lines added, nothing is saved and id stays 0. ret is still true, though,
				// so the ZL is marked and logged with an empty MM number.
				if (polecenie.Pozycje.Liczba > 0) {
					InsERT.SuBraki braki = null;

					// Sets missing-item handling to ignore reservations before the save or
					// display. The wrapper object is released at once.
					try {
						braki = polecenie.PozycjeBrakujace;
						braki.PomijanieRezerwacji = true;
					} finally {
						if (braki != null) {
							MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(braki);
							braki = null;
						}
					}

					if (wyswietl) {
						Sfera.PokazOkno(n, s, "Przesunięcie międzymagazynowe", polecenie.Tytul.ToString(), false);
						polecenie.Wyswietl(false);
					}

					else
						polecenie.Zapisz();



					// The MM counts as created only if its identifier can be read and is above
					// zero. A throw or a value of 0 sets ret to false, which skips the link, the
					// ZL stamp, the log and the line updates.
					if (ret) {
						try {
							id = polecenie.Identyfikator;
						} catch { ret = false; }

						if (id > 0)
							ret = true;
						else
							ret = false;

					}
					if (ret) {


						// The link is stored in the warehouse database, alongside the ZL's full
						// number.
						Program.BazaMagazyn.Dokumenty.PowiazDokument(polecenie.Identyfikator, dokZL.Id, dokZL.NrPelny);
						numerPelny = polecenie.NumerPelny;
					}


				}
				polecenie.Zamknij();

				// The wait form is closed before the ZL document is reopened and saved.
				try {
					if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
						DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
				} catch { }



				if (ret) {
					dokument = mng.WczytajDokument(dokZL.Id);

					dokument.set_PoleWlasne(RI_ZP.Cyvavo_ZK_pw_Zlecenie, "(poza produkcją)");
					dokument.Zapisz();

					// Status Brak here, unlike the error log, which is marked DoWyslania.
					LogSerwisowy ls = new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn) {
						Id = 0,
						Data = Program.BazaProdukcji.CzasSerwera(false),
						Buffor = null,
						Nazwa = "RI - zrealizuj ZL poza produkcją",
						Opis = dokZL.NrPelny + " - " + numerPelny,
						Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
						Serwisant = null,
						Status = StatusLoguSerwisowego.Brak
					};

					ls.Zapisz(Program.BazaProdukcji, true);

				}

				// Unblocked records are updated only when ret is true, in ascending order of their
				// order-line id.
				if (ret && pozycjeZL.Count() > 0) {
					foreach (var pozycjaZL in pozycjeZL.Where(p => !p.Zablokowane).OrderBy(p => p.ZleceniePozycjaId)) {
						RI_ZP.AktualizujDaneNaPozycjiZL(pozycjaZL.Id, pozycjaZL.IloscMag, "zrealizowano poza produkcją");
					}
				}


				err = "";
				return ret;
			} catch (Exception exc) {
				// TranslateCOMException may return an empty text, in which case the exception's
				// own message is used. The error is shown to the user and then logged.
				err = TranslateCOMException(exc);
				if (err.Length == 0) err = exc.Message;

				MessageBox.Show(err);
				string doWiad = "";
				// The MM number is added to the error log only once an identifier was obtained.
				try {
					if (id != 0)
						doWiad = numerPelny;
				} catch { }

				LogSerwisowy ls = new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn) {
					Id = 0,
					Data = Program.BazaProdukcji.CzasSerwera(false),
					Buffor = null,
					Nazwa = "BŁĄD RI -- zrealizuj ZL poza produkcją",
					Opis = dokZL.NrPelny + " - " + doWiad + err,
					Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
					Serwisant = null,
					Status = StatusLoguSerwisowego.DoWyslania
				};
				ls.Zapisz(Program.BazaProdukcji, true);
				return false;
			} finally {
				// Releases in order: the ZL document, the line collection, the MM, then the
				// manager, and only then ends the ERP session. Zamknij failures are ignored, so
				// the release still happens.
				if (dokument != null) {
					try {
						dokument.Zamknij();
					} catch { }
					MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dokument);
					dokument = null;
				}
				if (towary != null) {
					MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(towary);
					towary = null;
				}
				if (polecenie != null) {
					try {
						polecenie.Zamknij();
					} catch { }
					MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(polecenie);
					polecenie = null;
				}
				if (mng != null) {
					MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(mng);
					mng = null;
				}

				// The branch is chosen again from the current setting, so the matching session
				// type is closed.
				if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
					Sfera.ZamknijSfere(gt, s);

				if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
					Sfera.ZamknijNavireo(n);

				try {
					if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
						DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
				} catch { }
			}


		}


	}

}
