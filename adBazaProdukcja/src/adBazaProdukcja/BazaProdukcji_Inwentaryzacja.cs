/*
 * Validates and records the lifecycle of a warehouse stocktake (inwentaryzacja): starting one,
 * cancelling an active one, and checking a scanned position against an active one. Start and
 * Skanuj both read the "ParZaopatrzenie_CechaMasowa" setting as the id of the product feature that
 * marks bulk goods, and the stocktake kind decides whether that feature is required or forbidden.
 * Start saves a new stocktake with status Aktywna. Anuluj and Skanuj take its id and act only
 * while that status holds. Skanuj only validates: nothing in it writes the scanned position, and
 * it returns every rule that failed rather than only the first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tordeTo.Encje;
using adWspolne;
using adBazaProdukcja.Encje;
namespace adBazaProdukcja
{
	public partial class BazaProdukcji
	{
		/// <summary>
		/// Uruchamia planowaną inwertaryzację.
		/// </summary>
		/// <param name="err">informacje o błędzie</param>
		/// <param name="nowainwenturaId">id nowo utworzonej inwentaryzacji</param>
		/// <param name="rodzaj">rodzaj inwetaryzacji</param>
		/// <param name="userId">id uzytkownika</param>
		/// <param name="lokalizacjaId">lokalizacja WMS</param>
		/// <param name="towarId">towar id</param>
		/// <returns>czy się udało</returns>
		public bool WMSInwentaryzajca_Start(out string err, out int nowainwenturaId, RodzajInwentaryzacji rodzaj, int userId, int lokalizacjaId, int towarId)
		{
			// Set before any check so that every early return leaves the id at 0; only a
			// successful save replaces it.
			nowainwenturaId = 0;
			int masowaId = 0;
			PoleUstawienia ustawienie;

			// The setting value, converted with NaInt, is the feature id checked below: Masowa
			// requires products to carry it and Produktu forbids it. For example, a value of "12"
			// means a product counts as bulk when one of its Cechy has CechaTowaru_Id 12.
			if(!PoleUstawienia.WczytajWgNazwa(out ustawienie, this, BazaMagazyn, BazaKadry, "ParZaopatrzenie_CechaMasowa") || ustawienie == null)
			{
				err = "Błąd wczytywania ustawień systemu";
				return false;
			}
			masowaId = ustawienie.Wartosc.NaInt();


			Uzytkownik user = null;
			// The load runs only for a positive id; for 0 or below, user stays null and the next
			// check rejects the call. Its return value is ignored, so a null user is the only load
			// failure detected.
			if(userId > 0)
				Uzytkownik.Wczytaj(out user, this, BazaMagazyn, BazaKadry, userId);
			if(user == null)
			{
				err = "Błąd wczytywania danych o użytkowniku";
				return false;
			}
			if(!user.Aktywny)
			{
				err = "Użytkownik nie jest aktywny";
				return false;
			}
			if(!user.MaModul(RodzajModulu.Magazynier))
			{
				err = "Użytkownik nie posiada dostępu do modułu Magazyniera";
				return false;
			}

			LokalizacjaWMS lokFilia = null;
			// The location is optional here: a non-positive id leaves lokFilia null, and only the
			// Lokalizacji and Zaginione branches below then refuse the start.
			if(lokalizacjaId > 0)
			{
				LokalizacjaWMS.Wczytaj(out lokFilia, this, BazaMagazyn, BazaKadry, lokalizacjaId);
				if(lokFilia == null)
				{
					err = "Błąd wczytywania danych o lokalizacji";
					return false;
				}
				if(lokFilia.Status == StatusLokalizacjiWMS.Nieaktywna)
				{
					err = "Lokalizacja jest nieaktywna";
					return false;
				}
			}

			ITowarERP towar = null;
			// The product is likewise optional: a non-positive id leaves towar null, which only
			// the Masowa and Produktu branches refuse. The message returned in wiadomosc is not
			// used.
			if(towarId > 0)
			{
				string wiadomosc;
				BazaMagazyn.Towary.PobierzTowar(out towar, out wiadomosc, towarId);
				if(towar == null)
				{
					err = "Błąd wczytywania danych o towarze";
					return false;
				}
				if(towar.Zablokowany)
				{
					err = "Dany towar jest zablokowany w systemie ERP";
					return false;
				}
			}


			// Each kind has its own independent branch and at most one matches. A kind that
			// matches no branch goes straight to numbering with only the common checks above.
			if(rodzaj == RodzajInwentaryzacji.Masowa)
			{
				if(towar == null)
				{
					err = "Błąd wczytywania danych o towarze";
					return false;
				}
				if(!towar.Cechy.Any(x => x.CechaTowaru_Id == masowaId))
				{
					err = "Dany towar nie posiada cechy masowej";
					return false;
				}


				Inwentaryzacja[] inw;
				// The duplicate rule applies only when loading active stocktakes for the product
				// succeeds. If that load fails, the check is skipped and the start goes on. The
				// message names the first active one found.
				if(Inwentaryzacja.Wczytaj_WgStatusTw(out inw, this, BazaMagazyn, BazaKadry, StatusInwtaryzacji.Aktywna, towarId))
				{
					if(inw.Any())
					{
						err = "Aktualnie trwa inwentaryzacja tego towaru: " + inw.First().NrPelny + "-" + inw.First().Uzytkownik.ToString() + " od " + inw.First().DataUtworzenia.DataTimePL();
						return false;
					}
				}
			}
			if(rodzaj == RodzajInwentaryzacji.Lokalizacji)
			{
				if(lokFilia == null)
				{
					err = "Błąd wczytywania danych o lokalizacji";
					return false;
				}
				// A location stocktake is allowed only on PodElementy or Jocker locations; other
				// kinds of location are refused.
				if(lokFilia.Rodzaj != RodzajLokalizacjiWMS.PodElementy && lokFilia.Rodzaj != RodzajLokalizacjiWMS.Jocker)
				{
					err = "Inwentaryzacja na lokalizacji może być wykonana tylko na lokalizacji pod elementy i na lokalizacji ogólnej.";
					return false;
				}

				Inwentaryzacja[] inw;
				// Same duplicate rule as for bulk goods, but keyed by location id, so two active
				// stocktakes cannot share a location.
				if(Inwentaryzacja.Wczytaj_WgStatusLok(out inw, this, BazaMagazyn, BazaKadry, StatusInwtaryzacji.Aktywna, lokalizacjaId))
				{
					if(inw.Any())
					{
						err = "Aktualnie trwa inwentaryzacja tej Lokalizacji: " + inw.First().NrPelny + "-" + inw.First().Uzytkownik.ToString() + " od " + inw.First().DataUtworzenia.DataTimePL();
						return false;
					}
				}
			}
			if(rodzaj == RodzajInwentaryzacji.Zaginione)
			{
				if(lokFilia == null)
				{
					err = "Błąd wczytywania danych o lokalizacji";
					return false;
				}
				// Missing-items stocktakes need a Zaginelo location, the one kind that the
				// Lokalizacji branch does not accept.
				if(lokFilia.Rodzaj != RodzajLokalizacjiWMS.Zaginelo)
				{
					err = "Inwentaryzacja elementów zaginionych może być wykonana tylko na lokalizacji tego typu.";
					return false;
				}

				Inwentaryzacja[] inw;
				if(Inwentaryzacja.Wczytaj_WgStatusLok(out inw, this, BazaMagazyn, BazaKadry, StatusInwtaryzacji.Aktywna, lokalizacjaId))
				{
					if(inw.Any())
					{
						err = "Aktualnie trwa inwentaryzacja tej Lokalizacji: " + inw.First().NrPelny + "-" + inw.First().Uzytkownik.ToString() + " od " + inw.First().DataUtworzenia.DataTimePL();
						return false;
					}
				}
			}

			if(rodzaj == RodzajInwentaryzacji.Produktu)
			{
				if(towar == null)
				{
					err = "Błąd wczytywania danych o towarze";
					return false;
				}
				// The reverse of the bulk rule: a product stocktake refuses any product that
				// carries the bulk feature.
				if(towar.Cechy.Any(x => x.CechaTowaru_Id == masowaId))
				{
					err = "Dany towar nie może być towarem masowym";
					return false;
				}

				Inwentaryzacja[] inw;
				if(Inwentaryzacja.Wczytaj_WgStatusTw(out inw, this, BazaMagazyn, BazaKadry, StatusInwtaryzacji.Aktywna, towarId))
				{
					if(inw.Any())
					{
						err = "Aktualnie trwa inwentaryzacja tego towaru: " + inw.First().NrPelny + "-" + inw.First().Uzytkownik.ToString() + " od " + inw.First().DataUtworzenia.DataTimePL();
						return false;
					}
				}
			}

			// One timestamp feeds the number's year, DataUtworzenia and DataAkceptacji, so all
			// three agree.
			DateTime teraz = DateTime.Now;
			int numerator;
			if(PobierzNumerator(out numerator, teraz, TypObiektu.Inwentaryzacja, false))
			{
				// The number is padded to at least four digits. For example, numerator 7 gives
				// "INW 0007/" followed by the current year, while 12345 stays unpadded as "INW
				// 12345/".
				string nrpelny = "INW " + numerator.ToString().PadLeft(4, '0') + "/" + teraz.Year.ToString();

				// Id 0 and status Aktywna describe a new active record, which the duplicate checks
				// above will find on later starts. No acceptor or PW/RW documents are linked yet,
				// and DataAkceptacji temporarily holds the creation time.
				Inwentaryzacja nowe = new Inwentaryzacja(this, BazaMagazyn, BazaKadry, null)
				{
					Rodzaj = rodzaj,
					Uzytkownik = user,
					LokalizacjaWMS = lokFilia,
					TowarGT = towar,
					NrPelny = nrpelny,
					Uwagi = "",
					DataUtworzenia = teraz,
					Status = StatusInwtaryzacji.Aktywna,
					Id = 0,
					Akceptujacy = null,
					Buffor = null,
					DataAkceptacji = teraz,
					PW1 = null,
					PW1_nrPelny = "",
					PW2 = null,
					PW2_nrPelny = "",
					PW3 = null,
					PW3_nrPelny = "",
					RW1 = null,
					RW1_nrPelny = "",
					RW2 = null,
					RW2_nrPelny = "",
					RW3 = null,
					RW3_nrPelny = "",

				};
				// The null-conditional leaves Hala null when no location was given, as in product
				// or bulk stocktakes.
				nowe.Hala = lokFilia?.Hala;
				// The returned id is read from nowe.Id only after Zapisz reports success; on
				// failure nowainwenturaId keeps 0.
				if(nowe.Zapisz())
				{
					nowainwenturaId = nowe.Id;
					err = "";
					return true;
				}
				else
				{
					err = "Błąd zapisu do bazy danych";
					return false;
				}
			}
			else
			{
				err = "Błąd nadawania numeracji";
				return false;
			}

		}
		/// <summary>
		/// Anuluje inwentaryzację.
		/// </summary>
		/// <param name="err">informacje o błędzie</param>
		/// <param name="inwenturaId">id zeskanowanej inwetarudzy</param>
		/// <param name="userId">id uzytkownika</param>
		/// <param name="uwagi">uwagi</param>
		/// <returns>czy się udało</returns>
		public bool WMSInwentaryzajca_Anuluj(out string err, int inwenturaId, int userId, string uwagi)
		{
			Inwentaryzacja inw;
			// A failed load of the stocktake skips all checks and goes to the error branch at the
			// end.
			if(Inwentaryzacja.Wczytaj(out inw, this, BazaMagazyn, BazaKadry, inwenturaId))
			{
				// Only Aktywna can be cancelled, so a stocktake that is already cancelled or in
				// another state is refused.
				if(inw.Status != StatusInwtaryzacji.Aktywna)
				{
					err = "Anulować można tylko aktywną inwentaryzację";
					return false;
				}

				Uzytkownik user = null;
				// Unlike Start, the user id is not range-checked here; the call depends only on
				// the boolean returned by the load.
				if(!Uzytkownik.Wczytaj(out user, this, BazaMagazyn, BazaKadry, userId))
				{
					err = "Błąd wczytywania danych o użytkowniku";
					return false;
				}
				if(!user.Aktywny)
				{
					err = "Użytkownik nie jest aktywny";
					return false;
				}
				if(!user.MaModul(RodzajModulu.Magazynier))
				{
					err = "Użytkownik nie posiada dostępu do modułu Magazyniera";
					return false;
				}
				// Akceptujacy and DataAkceptacji record who cancelled and when, replacing the
				// creation time stored there by Start.
				inw.Status = StatusInwtaryzacji.Anulowana;
				inw.Akceptujacy = user;
				inw.DataAkceptacji = DateTime.Now;
				if(inw.Zapisz())
				{
					err = "";
					return true;
				}
				else
				{
					err = "Błąd zapisu do bazy danych";
					return false;
				}
			}
			else
			{
				err = "Błąd wczytywania danych o inwentaryzacji";
				return false;
			}

		}
		/// <summary>
		/// Skanuje etykietę.
		/// </summary>
		/// <param name="err">informację o błędzie</param>
		/// <param name="inwenturaId">id zeskanowanej inwetarudzy</param>
		/// <param name="pozycja">zeskanowana etykieta</param>
		/// <returns>czy się udało</returns>
		public bool WMSInwentaryzajca_Skanuj(out string[] err, int inwenturaId, PozycjaInwentaryzacji pozycja)
		{
			// Errors come back as an array of messages, and the bulk feature id is read the same
			// way as in Start.
			int masowaId = 0;
			PoleUstawienia ustawienie;

			if(!PoleUstawienia.WczytajWgNazwa(out ustawienie, this, BazaMagazyn, BazaKadry, "ParZaopatrzenie_CechaMasowa") || ustawienie == null)
			{
				err = new string[] { "Błąd wczytywania ustawień systemu" };
				return false;
			}
			masowaId = ustawienie.Wartosc.NaInt();
			// czyWszystkoGra starts true and each failed rule appends a message and sets it false,
			// so the caller gets all problems at once. Only a check that would otherwise
			// dereference null returns early, with the messages gathered so far.
			bool czyWszystkoGra = true;
			List<string> tempTeksty = new List<string>();

			Inwentaryzacja inw;
			// Rules are checked only when the stocktake loads. Otherwise a load error is reported
			// and the result is false.
			if(Inwentaryzacja.Wczytaj(out inw, this, BazaMagazyn, BazaKadry, inwenturaId))
			{
				// An inactive stocktake does not stop processing; the kind rules below still run
				// and add their own messages.
				if(inw.Status != StatusInwtaryzacji.Aktywna)
				{
					tempTeksty.Add("Błąd: Inwentaryzacja nie jest aktywna");
					czyWszystkoGra = false;
				}
				// Every kind branch reads Ean13, so a missing label ends validation at once.
				if(pozycja.Ean13 == null)
				{
					tempTeksty.Add("Błąd: Błąd odczytu danych z etykiety");
					czyWszystkoGra = false;
					err = tempTeksty.ToArray();
					return czyWszystkoGra;
				}
				// Bulk goods are counted per location: the scanned label must be an active
				// location of kind Masowa that this stocktake has not seen yet.
				if(inw.Rodzaj == RodzajInwentaryzacji.Masowa)
				{
					if(pozycja.Ean13.Rodzaj != RodzajEtykiety.LokalizacjaWMS)
					{
						tempTeksty.Add("Błąd: Zeskanowana etykieta powinna być Lokalizacją");
						czyWszystkoGra = false;
					}
					if(pozycja.Ean13.LokalizacjaWMS == null)
					{
						tempTeksty.Add("Błąd: Błąd wczytywania danych o zeskanowanej lokalizacji");
						czyWszystkoGra = false;
						err = tempTeksty.ToArray();
						return czyWszystkoGra;
					}
					if(pozycja.Ean13.LokalizacjaWMS.Rodzaj != RodzajLokalizacjiWMS.Masowa)
					{
						tempTeksty.Add("Błąd: Zeskanowana Lokalizacja nie jest Lokalizacją masową");
						czyWszystkoGra = false;
					}
					if(pozycja.Ean13.LokalizacjaWMS.Status == StatusLokalizacjiWMS.Nieaktywna)
					{
						tempTeksty.Add("Błąd: Zeskanowana Lokalizacja jest nieaktywna");
						czyWszystkoGra = false;
					}
					// A location counts as already scanned when an existing position's label
					// points to the same location Id. A null Pozycje list counts as no positions.
					if(inw.Pozycje != null && inw.Pozycje.Any(x => x.Ean13 != null && x.Ean13.Rodzaj == RodzajEtykiety.LokalizacjaWMS && x.Ean13.LokalizacjaWMS != null && x.Ean13.LokalizacjaWMS.Id == pozycja.Ean13.LokalizacjaWMS.Id))
					{
						tempTeksty.Add("Błąd: Już zeskanowano tę lokalizację");
						czyWszystkoGra = false;
					}
					// Zero is accepted; only a negative quantity is refused.
					if(pozycja.Ilosc < 0)
					{
						tempTeksty.Add("Błąd: Podana ilość jest błędna");
						czyWszystkoGra = false;
					}
				}
				// Location stocktake: the label must carry goods (one of four label kinds), and
				// the product must not be bulk. Unlike the Zaginione and Produktu branches, a
				// blocked product is not refused here.
				if(inw.Rodzaj == RodzajInwentaryzacji.Lokalizacji)
				{
					if(pozycja.Ean13.Rodzaj != RodzajEtykiety.NaklejkaProsta && pozycja.Ean13.Rodzaj != RodzajEtykiety.NaklejkaWP && pozycja.Ean13.Rodzaj != RodzajEtykiety.Paleta && pozycja.Ean13.Rodzaj != RodzajEtykiety.Zawieszka)
					{
						tempTeksty.Add("Błąd: Zeskanowana etykieta powinna zawierać asortyment");
						czyWszystkoGra = false;
					}
					if(pozycja.Ean13.Towar == null)
					{
						tempTeksty.Add("Błąd: Błąd wczytywania danych zeskanowanego asortyment");
						czyWszystkoGra = false;
						err = tempTeksty.ToArray();
						return czyWszystkoGra;
					}
					if(pozycja.Ean13.Towar.Cechy.Any(x => x.CechaTowaru_Id == masowaId))
					{
						tempTeksty.Add("Błąd: Zeskanowany asortyment nie może być masowy");
						czyWszystkoGra = false;
					}
					// A duplicate means the same product and the same label Kod, so two labels of
					// one product with different codes are both accepted.
					if(inw.Pozycje != null && inw.Pozycje.Any(x =>
							 x.Ean13 != null && (x.Ean13.Rodzaj == RodzajEtykiety.NaklejkaProsta || x.Ean13.Rodzaj == RodzajEtykiety.NaklejkaWP || x.Ean13.Rodzaj == RodzajEtykiety.Paleta || x.Ean13.Rodzaj == RodzajEtykiety.Zawieszka) &&
							 x.Ean13.Towar != null && x.Ean13.Towar.Id == pozycja.Ean13.Towar.Id &&
							 x.Ean13.Kod == pozycja.Ean13.Kod))
					{
						tempTeksty.Add("Błąd: Już zeskanowano ten asortyment");
						czyWszystkoGra = false;
					}
					if(pozycja.Ilosc < 0)
					{
						tempTeksty.Add("Błąd: Podana ilość jest błędna");
						czyWszystkoGra = false;
					}
				}
				// Missing-items stocktake: the first label identifies the goods and the second
				// label, Ean13_2, names the location where they were found.
				if(inw.Rodzaj == RodzajInwentaryzacji.Zaginione)
				{
					if(pozycja.Ean13.Rodzaj != RodzajEtykiety.NaklejkaProsta && pozycja.Ean13.Rodzaj != RodzajEtykiety.NaklejkaWP && pozycja.Ean13.Rodzaj != RodzajEtykiety.Paleta && pozycja.Ean13.Rodzaj != RodzajEtykiety.Zawieszka)
					{
						tempTeksty.Add("Błąd: Zeskanowana etykieta powinna zawierać asortyment");
						czyWszystkoGra = false;
					}
					if(pozycja.Ean13.Towar == null)
					{
						tempTeksty.Add("Błąd: Błąd wczytywania danych zeskanowanego asortyment");
						czyWszystkoGra = false;
						err = tempTeksty.ToArray();
						return czyWszystkoGra;
					}
					if(pozycja.Ean13.Towar.Cechy.Any(x => x.CechaTowaru_Id == masowaId))
					{
						tempTeksty.Add("Błąd: Zeskanowany asortyment nie może być masowy");
						czyWszystkoGra = false;
					}
					if(pozycja.Ean13.Towar.Zablokowany)
					{
						tempTeksty.Add("Błąd: Zeskanowany asortyment jest nieaktywny");
						czyWszystkoGra = false;
					}
					// The second label must be an active location of kind PodElementy or Jocker,
					// the kinds that the Lokalizacji start accepts.
					if(pozycja.Ean13_2.Rodzaj != RodzajEtykiety.LokalizacjaWMS)
					{
						tempTeksty.Add("Błąd: Zeskanowana druga etykieta powinna być Lokalizacją");
						czyWszystkoGra = false;
					}
					if(pozycja.Ean13_2.LokalizacjaWMS == null)
					{
						tempTeksty.Add("Błąd: Błąd wczytywania danych o zeskanowanej lokalizacji");
						czyWszystkoGra = false;
						err = tempTeksty.ToArray();
						return czyWszystkoGra;
					}
					if(pozycja.Ean13_2.LokalizacjaWMS.Rodzaj != RodzajLokalizacjiWMS.PodElementy && pozycja.Ean13_2.LokalizacjaWMS.Rodzaj != RodzajLokalizacjiWMS.Jocker)
					{
						tempTeksty.Add("Błąd: Zeskanowana Lokalizacja nie jest Lokalizacją pod elementy albo Ogólną");
						czyWszystkoGra = false;
					}
					if(pozycja.Ean13_2.LokalizacjaWMS.Status == StatusLokalizacjiWMS.Nieaktywna)
					{
						tempTeksty.Add("Błąd: Zeskanowana Lokalizacja jest nieaktywna");
						czyWszystkoGra = false;
					}
					if(inw.Pozycje != null && inw.Pozycje.Any(x =>
							 x.Ean13 != null && (x.Ean13.Rodzaj == RodzajEtykiety.NaklejkaProsta || x.Ean13.Rodzaj == RodzajEtykiety.NaklejkaWP || x.Ean13.Rodzaj == RodzajEtykiety.Paleta || x.Ean13.Rodzaj == RodzajEtykiety.Zawieszka) &&
							 x.Ean13.Towar != null && x.Ean13.Towar.Id == pozycja.Ean13.Towar.Id &&
							 x.Ean13.Kod == pozycja.Ean13.Kod))
					{
						tempTeksty.Add("Błąd: Już zeskanowano ten asortyment");
						czyWszystkoGra = false;
					}
					if(pozycja.Ilosc < 0)
					{
						tempTeksty.Add("Błąd: Podana ilość jest błędna");
						czyWszystkoGra = false;
					}
				}
				// Product stocktake: the same rules as Zaginione, plus the scanned product must be
				// the one the stocktake was started for.
				if(inw.Rodzaj == RodzajInwentaryzacji.Produktu)
				{
					if(pozycja.Ean13.Rodzaj != RodzajEtykiety.NaklejkaProsta && pozycja.Ean13.Rodzaj != RodzajEtykiety.NaklejkaWP && pozycja.Ean13.Rodzaj != RodzajEtykiety.Paleta && pozycja.Ean13.Rodzaj != RodzajEtykiety.Zawieszka)
					{
						tempTeksty.Add("Błąd: Zeskanowana etykieta powinna zawierać asortyment");
						czyWszystkoGra = false;
					}
					if(pozycja.Ean13.Towar == null)
					{
						tempTeksty.Add("Błąd: Błąd wczytywania danych zeskanowanego asortyment");
						czyWszystkoGra = false;
						err = tempTeksty.ToArray();
						return czyWszystkoGra;
					}
					// A label for any other product is refused by comparing its Id with the
					// stocktake's Towar_Id.
					if(pozycja.Ean13.Towar.Id != inw.Towar_Id)
					{
						tempTeksty.Add("Błąd: Zeskanowano inny asortyment");
						czyWszystkoGra = false;
					}
					if(pozycja.Ean13.Towar.Cechy.Any(x => x.CechaTowaru_Id == masowaId))
					{
						tempTeksty.Add("Błąd: Zeskanowany asortyment nie może być masowy");
						czyWszystkoGra = false;
					}
					if(pozycja.Ean13.Towar.Zablokowany)
					{
						tempTeksty.Add("Błąd: Zeskanowany asortyment jest nieaktywny");
						czyWszystkoGra = false;
					}
					if(pozycja.Ean13_2.Rodzaj != RodzajEtykiety.LokalizacjaWMS)
					{
						tempTeksty.Add("Błąd: Zeskanowana druga etykieta powinna być Lokalizacją");
						czyWszystkoGra = false;
					}
					if(pozycja.Ean13_2.LokalizacjaWMS == null)
					{
						tempTeksty.Add("Błąd: Błąd wczytywania danych o zeskanowanej lokalizacji");
						czyWszystkoGra = false;
						err = tempTeksty.ToArray();
						return czyWszystkoGra;
					}
					if(pozycja.Ean13_2.LokalizacjaWMS.Rodzaj != RodzajLokalizacjiWMS.PodElementy && pozycja.Ean13_2.LokalizacjaWMS.Rodzaj != RodzajLokalizacjiWMS.Jocker)
					{
						tempTeksty.Add("Błąd: Zeskanowana Lokalizacja nie jest Lokalizacją Pod elementy albo Ogólną");
						czyWszystkoGra = false;
					}
					if(pozycja.Ean13_2.LokalizacjaWMS.Status == StatusLokalizacjiWMS.Nieaktywna)
					{
						tempTeksty.Add("Błąd: Zeskanowana Lokalizacja jest nieaktywna");
						czyWszystkoGra = false;
					}
					if(inw.Pozycje != null && inw.Pozycje.Any(x =>
							 x.Ean13 != null && (x.Ean13.Rodzaj == RodzajEtykiety.NaklejkaProsta || x.Ean13.Rodzaj == RodzajEtykiety.NaklejkaWP || x.Ean13.Rodzaj == RodzajEtykiety.Paleta || x.Ean13.Rodzaj == RodzajEtykiety.Zawieszka) &&
							 x.Ean13.Towar != null && x.Ean13.Towar.Id == pozycja.Ean13.Towar.Id &&
							 x.Ean13.Kod == pozycja.Ean13.Kod))
					{
						tempTeksty.Add("Błąd: Już zeskanowano ten asortyment");
						czyWszystkoGra = false;
					}
					if(pozycja.Ilosc < 0)
					{
						tempTeksty.Add("Błąd: Podana ilość jest błędna");
						czyWszystkoGra = false;
					}
				}
			}
			else
			{
				// Without a loaded stocktake no rule can run, so this single message is returned.
				tempTeksty.Add("Błąd: Błąd wczytywania danych o inwentaryzacji");
				czyWszystkoGra = false;
			}
			// When every rule passes, the result is true and err is an empty array, not null.
			err = tempTeksty.ToArray();
			return czyWszystkoGra;
		}
	}
}
