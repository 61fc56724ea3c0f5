/*
 * Serves a data-collector application: it logs workers onto workstations, lists and starts or
 * finishes piecework assignments, scans input pallets, creates output pallets, flags labels for
 * printing and adds ad-hoc tasks. Every method follows the same shape. It loads entities by id
 * through the static Wczytaj loaders, which get the production database plus its warehouse and HR
 * handles. It then checks statuses and flags, hands the real work to BazaProdukcji or to an
 * entity's Zapisz, and reports a bool with an error string. An exception becomes false with a
 * generic message. The class holds no state of its own, but it reads global settings from
 * Ustawienia.Handler and in places uses Program.BazaProdukcji instead of the passed-in database.
 * The collector is expected to call login (which takes the station lock), renew that lock
 * periodically, list tasks, start one, scan and produce pallets, then finish or cancel it and log
 * out.
 */
using adBazaProdukcja.Encje;
using adBazaProdukcja;
using tordeTo.Encje;
using adWspolne;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;
using Produkcja.IndywidualneRozwiazania;
using Produkcja.SferaSubiekt;
using System;
using System.Collections.Generic;
using System.Linq;
using MontazystaZalneTec.Baza.Encje;

namespace Produkcja.UrzadzeniaZewnetrzne
{
    /// <summary>
    /// Metody do komunikacji z aplikacją kolektora danych
    /// </summary>
    public static class Kolektory3
    {
        #region Logowanie pracownika

        /// <summary>
        /// Pobiera listę aktywnych Stacji roboczych
        /// </summary>
        /// <param name="bazaPGT">Baza produkcji</param>
        /// <param name="stacje">Tablica znalezionych stacji</param>
        /// <returns>Czy się udało</returns>
        public static bool Kolektory3_ListaStacjiRoboczych(BazaProdukcji bazaPGT, out StacjaRobocza[] stacje)
        {
            // Returns every workstation the loader yields, with no activity or role filter applied
            // here, unlike the worker and station lists below. The out array is set only on
            // success and is null otherwise, so callers must test the result before using it.
            try
            {
                StacjaRobocza[] st;
                // Wczytaj_Wszystkie reports success through its return value and fills st. All
                // three database handles are passed, as with every loader in this class.
                if (StacjaRobocza.Wczytaj_Wszystkie(out st, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry))
                {
                    stacje = st;
                    return true;
                }
                else
                {
                    stacje = null;
                    return false;
                }
            }
            catch
            {
                // An exception from the loader is swallowed. The caller then gets the same false
                // and null as for a plain load failure, with no message to tell the two apart.
                stacje = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera listę aktywnych Pracowników
        /// </summary>
        /// <param name="bazaPGT">Baza produkcji</param>
        /// <param name="pracownicy">Tablica znalezionych pracowników</param>
        /// <returns>Czy się udało</returns>
        public static bool Kolektory3_ListaPracownikow(BazaProdukcji bazaPGT, out Pracownik[] pracownicy)
        {
            // Follows the same success, null and exception pattern as the workstation list, but
            // filters the loaded workers before returning them.
            try
            {
                Pracownik[] prac;
                if (Pracownik.Wczytaj_Wszystkie(out prac, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry))
                {
                    // Only workers with Aktywny set are returned. A true result with an empty
                    // array therefore means the load worked but no worker is active.
                    pracownicy = prac.Where(p => p.Aktywny).ToArray();
                    return true;
                }
                else
                {
                    pracownicy = null;
                    return false;
                }
            }
            catch
            {
                pracownicy = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera listę aktywnych Stanowisk
        /// </summary>
        /// <param name="bazaPGT">Baza produkcji</param>
        /// <param name="stanowiska">Tablica znalezionych stanowisk</param>
        /// <returns>Czy się udało</returns>
        public static bool Kolektory3_ListaStanowisk(BazaProdukcji bazaPGT, out Stanowisko[] stanowiska)
        {
            try
            {
                Stanowisko[] stan;
                if (Stanowisko.Wczytaj_Wszystkie(out stan, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry))
                {
                    // A station is kept only if it is active and its Rola is Pracownik; stations
                    // with any other role never reach the collector. Example: of three active
                    // stations with roles Pracownik, Pracownik and another role, two are returned.
                    stanowiska = stan.Where(s => s.Aktywne && s.Rola == Rola.Pracownik).ToArray();
                    return true;
                }
                else
                {
                    stanowiska = null;
                    return false;
                }
            }
            catch
            {
                stanowiska = null;
                return false;
            }
        }

        /// <summary>
        /// Zaloguj pracownika do stanowiska
        /// </summary>
        /// <param name="bazaPGT">Baza produkcji</param>
        /// <param name="pracownikId">Pracownik</param>
        /// <param name="stanowiskoId">Stanowisko</param>
        /// <param name="stacjaId">Staja robocza</param>
        /// <param name="pin">PIN wprowadzony przez użytkownika</param>
        /// <param name="err">Sumaryczny wynik walidacji</param>
        /// <param name="UserPoswiadczajacyId">Identyfikator użytkownika poświadczającego zadanie. Użytkownik poświadczający nie musi być brygadzistą. Opcjonalne, jeżeli nie trzeba się logować ponownie na stanowisko użytkownika.</param>
        /// <param name="hasloLUBpinPoswiadczajacego">Hasło lub pin użytkownika systemu Nexo Subiekt ewentualnie pin pracownika docelowego.</param>
        /// <returns></returns>
        public static bool Kolektory3_ZalogujPracownikaDoStanowiska(BazaProdukcji bazaPGT, int pracownikId, int stanowiskoId, int stacjaId, string pin, out string err, int UserPoswiadczajacyId = 0, string hasloLUBpinPoswiadczajacego = "")
        {
            // Login has two paths. With UserPoswiadczajacyId at 0, the worker proves identity with
            // their own PIN. With a positive id, a system user vouches for the worker and the
            // worker's PIN is not compared at all. Both paths then take the station lock,
            // optionally write an HR stamp, and record the last login on the station. Each failure
            // returns early with its own message in err.
            try
            {
                #region Założenia

                #region 1. Użytkownik poświadczający (jeżeli był wybrany na ekranie logowania)

                // Stays null on the PIN-only path. Whether it is null later chooses both the
                // verification branch and the stamp kind.
                var poswiadczajacy = (Uzytkownik)null;

                // czy poświadczający został ustalony?
                if (UserPoswiadczajacyId > 0) // obsługa, że użytkownik nie użył poświadczenia
                {
                    // wczytaj poświadczającego
                    if (!Uzytkownik.Wczytaj(out poswiadczajacy, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, UserPoswiadczajacyId, false))
                    {
                        // A positive id that cannot be loaded aborts the login instead of falling
                        // back to PIN entry, so the worker cannot log in until the collector stops
                        // sending that id.
                        err = "Błąd wczytywania danych o Użytkowniku poświadczającym.";
                        return false;
                    }
                }

                #endregion

                #region 2. Dane targietowe

                // The worker, workstation and station are loaded in that order. The first one that
                // fails sets its own message and returns, so the later ones are never loaded.
                var trg_Pracownik = (Pracownik)null; if (!Pracownik.Wczytaj(out trg_Pracownik, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, pracownikId, false)) { err = "Błąd wczytywania danych o Pracowniku."; return false; }
                var trg_StacjaRobocza = (StacjaRobocza)null; if (!StacjaRobocza.Wczytaj(out trg_StacjaRobocza, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, stacjaId, false)) { err = "Błąd wczytywania danych o Stacji roboczej."; return false; }
                var trg_StanowiskoRobocze = (Stanowisko)null; if (!Stanowisko.Wczytaj(out trg_StanowiskoRobocze, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, stanowiskoId, false)) { err = "Błąd wczytywania danych o Stanowisku."; return false; }

                #endregion

                #endregion

                #region Weryfikacja

                #region 1. Logika 1FV

                // PIN-only path. The stored PIN is trimmed but the typed pin is compared as given.
                // Example: stored "1234 " accepts input "1234", while input " 1234" is rejected.
                if (poswiadczajacy == null && pin != trg_Pracownik.PIN.Trim())
                {
                    err = "Błędny PIN";
                    return false;
                }

                #endregion

                #region 2. Logika 2FV oraz 4FV (4. formularz logowania)

                // When a vouching user was loaded, the worker's own PIN plays no part, and only
                // the vouching user's credential decides.
                if (poswiadczajacy != null) // oznacza, że poświadczyć mógł tylko użytkownik systemu
                {
                    // The credential is accepted if CzyHasloPoprawne passes. Failing that, it is
                    // accepted by a fallback that needs all three of these: the user's HasloJawne
                    // is empty after trimming, the trimmed input equals the trimmed Pin, and that
                    // Pin has exactly 4 characters. Example: empty HasloJawne, Pin "1234" and
                    // input " 1234 " are accepted. A 5-character Pin can never pass through the
                    // fallback.
                    if (!poswiadczajacy.CzyHasloPoprawne(hasloLUBpinPoswiadczajacego.Trim()) &&
                        !(poswiadczajacy.HasloJawne.Trim().Length == 0
                        && hasloLUBpinPoswiadczajacego.Trim() == poswiadczajacy.Pin.Trim()
                              &&
                              poswiadczajacy.Pin.Trim().Length == 4))
                    {
                        // Uses the same text as a wrong worker PIN, so the collector cannot tell
                        // which credential was refused.
                        err = "Błędny PIN";
                        return false;
                    }
                }


                #endregion

                #region Blokada

                // The lock is taken only after both checks pass and before any stamp or station
                // update, so a refused lock leaves no login trace in the data.
                // ZalozBlokadeStanowiskaPracownika fills err itself, and that message is returned
                // unchanged.
                if (!bazaPGT.ZalozBlokadeStanowiskaPracownika(trg_StanowiskoRobocze, trg_Pracownik, out err)) return false;

                #endregion

                #endregion

                #region Stemple

                // A stamp is written only when the HR setting Stemple is on. The return value of
                // Zapisz is ignored, so a failed stamp does not fail the login.
                if (Ustawienia.Handler.ParametryKadr.Stemple)
                {
                    new Stempel(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                    {
                        // Id 0 marks a new record. Data comes from the server clock, not the local
                        // one. Rodzaj records whether the login was vouched or done by PIN,
                        // following whether poswiadczajacy was loaded.
                        Id = 0,
                        Buffor = null,
                        Data = bazaPGT.CzasSerwera(),
                        Pracownik = trg_Pracownik,
                        Uzytkownik = poswiadczajacy,
                        Rodzaj = poswiadczajacy != null ? RodzajStempa.LogowaniePoswiadczeniem : RodzajStempa.LogowaniePinem,
                        StacjaRobocza = trg_StacjaRobocza,
                        Stanowisko = trg_StanowiskoRobocze
                    }.Zapisz(null, false);
                }

                // ustawiwenie informacji, że do stanowiska jest przypisany pracownik
                trg_StanowiskoRobocze.OstatnieLogowaniePracownika = bazaPGT.CzasSerwera();
                // The station remembers the last worker, and its last login time comes from a
                // second CzasSerwera call, which can differ slightly from the stamp time.
                // ZapiszTylkoOstatnieLogowanie is used here instead of a full save of the station.
                trg_StanowiskoRobocze.OstatniPracownik = trg_Pracownik;
                trg_StanowiskoRobocze.ZapiszTylkoOstatnieLogowanie();

                #endregion

                // Success is signalled by an empty string, not null, so callers can always read
                // err.
                err = "";
                return true;
            }
            catch
            {
                // Any exception during loading, verification, locking or saving is reported only
                // as a generic message. Steps that had already completed, such as the lock, are
                // not undone here.
                err = "Nieznany błąd";
                return false;
            }
        }

        /// <summary>
        /// Wyloguj pracownika ze stanowiska
        /// </summary>
        /// <param name="bazaPGT">Baza produkcji</param>
        /// <param name="pracownikId">Pracownik</param>
        /// <param name="stanowiskoId">Stanowisko</param>
        /// <returns></returns>
        public static bool Kolektory3_WylogujPracownikaZeStanowiska(BazaProdukcji bazaPGT, int pracownikId, int stanowiskoId)
        {
            // Logout does not check that the worker is active or that they are the one recorded on
            // the station. It needs only both entities to load, then releases locks of type
            // Pracownika_Konsola. True therefore means both loads succeeded; the results of the
            // two release calls are ignored.
            try
            {
                Stanowisko stanowisko = null;
                Pracownik pracownik = null;
                if (!Pracownik.Wczytaj(out pracownik, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, pracownikId, false))
                {
                    return false;
                }
                if (!Stanowisko.Wczytaj(out stanowisko, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, stanowiskoId, false))
                {
                    return false;
                }
                // Releases the lock keyed by the worker currently recorded on the station. This
                // may be a different person from pracownikId if someone else logged in later.
                Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Pracownika_Konsola, stanowisko.Pracownik_Id, null);
                // Releases the lock keyed by the given worker. When that worker is also the one
                // recorded on the station, this repeats the previous call with the same key.
                Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Pracownika_Konsola, pracownik.Id, null);
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Start i Stop zadania

        /// <summary>
        /// Lista możliwych do wykonania zadań
        /// </summary>
        /// <param name="bazaPGT">Baza produkcji</param>
        /// <param name="stanowiskoId">Stanowisko, w którym można zobaczyć wszystkie zadania</param>
        /// <param name="przydzialy">Lista możliwych do wykonania zadań</param>
        /// <returns></returns>
        public static bool Kolektory3_ListaZadanStanowiska(BazaProdukcji bazaPGT, int stanowiskoId, out Przydział[] przydzialy)
        {
            // Builds the station's task list in display order. It loads the station, loads the
            // assignments active for its worker, numbers them in the queue, and then concatenates
            // status groups, each sorted by NumerPorzadkowy.
            try
            {
                Stanowisko stanowisko = null;
                if (!Stanowisko.Wczytaj(out stanowisko, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, stanowiskoId, false))
                {
                    przydzialy = null;
                    return false;
                }
                Przydział[] pr;
                // Loads assignments by station id using the station that was just loaded. Its
                // return value is not examined, and pr is used directly.
                Przydział.Wczytaj_WgStanowiskoPracownikaAktywneDlaPracownika(out pr, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, stanowisko.Id);

                // NadajNumeryWKolejce assigns the NumerPorzadkowy values that every group below
                // sorts by, so it must run before the grouping. It is called on
                // Program.BazaProdukcji rather than bazaPGT, with both flags passed as false.
                Program.BazaProdukcji.NadajNumeryWKolejce(pr, stanowisko, false, false);

                // The groups come in this order: piecework in progress, in progress, paused,
                // queued (including piecework partially prepared), then to prepare (plain,
                // partially prepared and piecework). Statuses outside these groups, such as
                // Zakończone, are left out. Example: numbers 3 (W_kolejce), 1 (Spauzowane) and 2
                // (Akord_W_toku) come out as 2, 1, 3.
                List<Przydział> prli = new List<Przydział>();
                // wdrożenie
                foreach (var z in  pr.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku).OrderBy(x => x.NumerPorzadkowy)) {     prli.Add(z); }
                // następnie przydziały w toku
                foreach (var wr in pr.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.W_tolku).OrderBy(x => x.NumerPorzadkowy)) { prli.Add(wr); }
                foreach (var ws in pr.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.Spauzowane).OrderBy(x => x.NumerPorzadkowy)) { prli.Add(ws); }
                // The queued group merges three statuses under one ordering, so piecework-queued
                // and plain-queued entries interleave by queue number.
                foreach (var w in pr.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || p.StatusPrzydzialu==StatusPrzydzialu.Akord_PrzygotowaneCzesciowo).OrderBy(x => x.NumerPorzadkowy)) { prli.Add(w); }
                // The status sets of the groups do not overlap, so no assignment is added twice.
                foreach (var w in pr.Where(p => p.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania || p.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo || p.StatusPrzydzialu==StatusPrzydzialu.Akord_DoPrzygotowania).OrderBy(x => x.NumerPorzadkowy)) { prli.Add(w); }
                // The list is turned into an array only after all groups are appended. An
                // exception anywhere above returns null instead of a partial list.
                przydzialy = prli.ToArray();
                return true;
            }
            catch
            {
                przydzialy = null;
                return false;
            }
        }

        /// <summary>
        /// Starutuje zadanie
        /// </summary>
        /// <param name="przydzialId">Identyfikator przyzdziału</param>
        /// <param name="pracownikId">Pracownik</param>
        /// <param name="stanowiskoId">Stanowisko</param>
        /// <param name="err">Komunikat o błędzie</param>
        /// <returns></returns>
        public static bool Kolektory3_WystartujPrzydzial(BazaProdukcji bazaPGT, int przydzialId, int pracownikId, int stanowiskoId, out string err)
        {
            // Starting works only on piecework assignments. The three loads and the validations
            // must all pass before BazaProdukcji.WystartujPrzydzial is called. Each refusal
            // returns its own message, and the order of checks decides which message the collector
            // sees.
            try
            {
                Przydział przydzial = null;
                Stanowisko stanowisko = null;
                Pracownik pracownik = null;
                if (!Przydział.Wczytaj(out przydzial, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, przydzialId, false))
                {
                    err = "Błąd wczytywania danych o Przydziale.";
                    return false;
                }
                if (!Stanowisko.Wczytaj(out stanowisko, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, stanowiskoId, false))
                {
                    err = "Błąd wczytywania danych o Stanowisku.";
                    return false;
                }
                if (!Pracownik.Wczytaj(out pracownik, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, pracownikId, false))
                {
                    err = "Błąd wczytywania danych o Pracowniku.";
                    return false;
                }

                // walidacja
                if (!przydzial.Akordowy) { err = "Wystartować można tylko Przydział akordowy."; return false; }
                // The allowed statuses are Akord_W_kolejce, Akord_W_toku, Zakończone, W_kolejce,
                // W_tolku and Akord_PrzygotowaneCzesciowo. Anything else, such as Spauzowane or
                // DoPrzygotowania, is refused here. For statuses that pass, the outcome is left to
                // WystartujPrzydzial.
                if (przydzial.StatusPrzydzialu != StatusPrzydzialu.Akord_W_kolejce && przydzial.StatusPrzydzialu != StatusPrzydzialu.Akord_W_toku && przydzial.StatusPrzydzialu != StatusPrzydzialu.Zakończone && przydzial.StatusPrzydzialu != StatusPrzydzialu.W_kolejce && przydzial.StatusPrzydzialu != StatusPrzydzialu.W_tolku && przydzial.StatusPrzydzialu != StatusPrzydzialu.Akord_PrzygotowaneCzesciowo) { err = "Przydział ma zły status."; return false; }
                // These activity checks run after all loads, so an unknown id always reports a
                // load error first and never an inactivity message.
                if (!stanowisko.Aktywne) { err = "Stanowisko jest nieaktywne."; return false; }
                if (!pracownik.Aktywny) { err = "Pracownik jest nieaktywny."; return false; }
                Bloczek blok;
                // The worker passed is stanowisko.Pracownik, the one recorded on the station by
                // login. The loaded pracownik serves only the activity check.
                // IloscPrzeskokowUPracownika comes from the general settings. The Bloczek produced
                // by the call is not used afterwards.
                if (bazaPGT.WystartujPrzydzial(out blok, przydzial.Id, przydzial.Akordowy, stanowisko, stanowisko.Pracownik, Ustawienia.Handler.ParametryOgolne.IloscPrzeskokowUPracownika))
                {
                    err = "";
                    return true;
                }
                else { err = "Nie udało się wystartować Przydziału"; return false; }
            }
            catch
            {
                err = "Nieznany błąd";
                return false;
            }
        }

        /// <summary>
        /// Zatrzymuje zadanie
        /// </summary>
        /// <param name="przydzialId"></param>
        /// <param name="pracownikId"></param>
        /// <param name="stanowiskoId"></param>
        /// <param name="uwagaPracownika"></param>
        /// <param name="err">Informacje o sukcesie bądź porażce</param>
        /// <returns></returns>
        public static bool Kolektory3_ZakonczPrzydzial(BazaProdukcji bazaPGT, int przydzialId, int pracownikId, int stanowiskoId, string uwagaPracownika, out string err)
        {
            // Finishing requires a piecework assignment with status Akord_W_toku, an active
            // station and an active worker. The method then locks the assignment and builds a
            // Produkcja record with status Do_Akceptacji. It finalises that record, optionally
            // syncs reservations to the ERP, handles automatic acceptance and refreshes the order.
            // Every failure path leaves through the finally block that releases the assignment
            // lock.
            try
            {
                Przydział przydzial = null;
                Stanowisko stanowisko = null;
                Pracownik pracownik = null;
                if (!Przydział.Wczytaj(out przydzial, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, przydzialId, false)) { err = "Błąd wczytywania danych o Przydziale."; return false; }
                if (!Stanowisko.Wczytaj(out stanowisko, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, stanowiskoId, false)) { err = "Błąd wczytywania danych o Stanowisku."; return false; }
                if (!Pracownik.Wczytaj(out pracownik, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, pracownikId, false)) { err = "Błąd wczytywania danych o Pracowniku."; return false; }

                // walidacja
                if (!przydzial.Akordowy) { err = "Wystartować można tylko Przydział akordowy."; return false; }
                // Only an assignment in Akord_W_toku can be finished. A queued or already finished
                // one is refused before any lock is taken.
                if (przydzial.StatusPrzydzialu != StatusPrzydzialu.Akord_W_toku) { err = "Przydział ma zły status."; return false; }
                if (!stanowisko.Aktywne) { err = "Stanowisko jest nieaktywne."; return false; }
                if (!pracownik.Aktywny) { err = "Pracownik jest nieaktywny."; return false; }

                // The nested try/finally makes the lock release run on every exit from this block,
                // including the early returns and any exception, before the outer catch turns that
                // exception into a message.
                try
                {
                    bool czyTwoja; Blokada blok;
                    // ZalozBlokade reports two things. Its return value says whether the locking
                    // call worked, and czyTwoja says whether this caller now holds the lock, so a
                    // true return with czyTwoja false means another holder has it. The value 30 is
                    // passed as the last argument.
                    if (Blokada.ZalozBlokade(out czyTwoja, out blok, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Przydzial, przydzial.Id, null, 30))
                    {
                        // The production record is built and finalised only while this caller
                        // holds the lock, which keeps two collectors from finalising the same
                        // assignment at once.
                        if (czyTwoja == true)
                        {
                            // produkcja skompresowana
                            adBazaProdukcja.Encje.Produkcja prod = new adBazaProdukcja.Encje.Produkcja(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                Id_Dok_PW = 0,
                                Id_Dok_RW = 0,
                                Id_Dok_RW_odrzuty = 0,
                                DataFinalizacji = bazaPGT.CzasSerwera(),
                                Brygadzista = stanowisko.Ojciec.Użytkownik,
                                Pracownik = stanowisko.Pracownik,
                                Stanowisko = stanowisko,
                                Id_tw = przydzial.PozycjaZlecenia.TowarGT.Id,
                                Ilosc = przydzial.NormaProdukcji != null && (
                                    przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami
                                    || przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv) ? przydzial.Palety.Sum(p => p.Ilosc) : przydzial.Ilosc,
                                IloscUszkodzonych = 0m,
                                Uwagi = uwagaPracownika,
                                OdrzutyProdukcji = new List<OdrzutProdukcji>(),
                                Akceptujacy = null,
                                StatusProdukcji = StatusProdukcji.Do_Akceptacji,
                                Modyfikowana = false,
                                DataAkceptacji = Ustawienia.Handler.CzasNow,
                                StacjaRobocza = Ustawienia.Handler.WybranaStacja,
                                Montaz = null,
                                DataModyfikacji = DateTime.Now,
                                Modyfikujacy = null,
                                WynikAutoAkceptacji = Ustawienia.Handler.ParametryMontazysta.AutomatycznaAkceptacjaWP ? WynikAutoAkceptacji.PrzekazanoDoRecznejAkceptacji : WynikAutoAkceptacji.NieAutoAkceptowany,
                                UwagaAutoAkceptacji = Ustawienia.Handler.ParametryMontazysta.AutomatycznaAkceptacjaWP ? "Skierowano do ręcznej akceptacji" : "",
                                Palety = new List<Paleta>(),
                                DaneKosztow = new List<DaneKosztuProdukcji>(),
                                PracownikRaportujacy = stanowisko.Tryb == TrybStanowiska.NONE ? null : pracownik,
                                WMS_IloscPozostala = null,
                                WMS_Status = StatusWMS.Nieaktywny,
                                WMS_DataStatusu = null,
                                WMS_PodPrzydzial = null,
                                WMS_Magazyn = null,
                                WMS_LokalizacjaWMS = null,
                                WMS_StatusEx = StatusExWMS.NONE,
                                WMS_NrOryginalu = "",
                                WMS_Opakowanie_Id = 0,
                                WMS_IloscOpakowania = 0,
                                WMS_SposobPakowania = null
                            };

                            // In the record above, Ilosc is the sum of the assignment's pallet
                            // quantities for pallet-based norms (ProdukcjaPaletami or
                            // ProdukcjaPaletamiAdv); otherwise it is the assignment's Ilosc.
                            // Example: pallets of 40 and 35 give 75 even if the assignment asks
                            // for 100. PracownikRaportujacy is set only when the station's Tryb is
                            // not NONE. The pallet and scrap lists start empty, are filled here,
                            // and a null source list is simply skipped.
                            if (przydzial.Palety != null) prod.Palety.AddRange(przydzial.Palety);
                            if (przydzial.OdrzutyProdukcji != null) prod.OdrzutyProdukcji.AddRange(przydzial.OdrzutyProdukcji);
                            // Finalisation gets the assignment's start date and these
                            // settings-driven values: the mass-element feature id, which is 0 when
                            // mass elements are off; the neutral-station flag; and the WMS mode,
                            // which is Brak when the WMS module is off and is otherwise chosen per
                            // assignment by JakiTrybObslugiWMS.
                            if (Program.BazaProdukcji.FinalizacjaPrzydzialuProdukcji(prod, przydzial.Id, przydzial.DataStartu, false
                                , !Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe
                                    ? 0 : Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId
                                , Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne
                                , !Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS ? TrybObslugiWMS.Brak : IndywidualneRozwiazania.Rozwiazania.JakiTrybObslugiWMS(przydzial)))
                            {
                                // Reservations are synced to the ERP only when a reservation mode
                                // is configured. The first flag is true for TylkoKomplety or
                                // KompletySurowce, and the second for TylkoSurowce or
                                // KompletySurowce, so KompletySurowce sets both. The result bl
                                // does not affect the outcome.
                                if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
                                {
                                    bool bl = Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(
                                        przydzial.PozycjaZlecenia.Zlecenie_Id,
                                        new[] { przydzial.PozycjaZlecenia_Id },
                                        null,
                                        Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety
                                        || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce,
                                        Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce
                                        || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce,
                                        false,
                                        !Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe
                                            ? 0 : Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId
                                        , Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne
                                        , false
                                        , Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);
                                }

                                // Signals the status change of the production order by its id,
                                // after finalisation and reservation sync have both run.
                                SferaSubiekt.Sfera.ZmienionoStatusZP(przydzial.PozycjaZlecenia.Zlecenie_Id);
                                // With automatic acceptance on, there are two routes. The record
                                // is marked for the finalising service and saved when UF
                                // auto-acceptance is on, or when at most 241 seconds have passed
                                // since StempelUF_AWP by the server clock. Otherwise it is
                                // accepted right here through F_PodgladProdukcji. Example: a stamp
                                // 200 s old takes the first route; one 300 s old with UF off takes
                                // the second.
                                if (Ustawienia.Handler.ParametryMontazysta.AutomatycznaAkceptacjaWP)
                                {
                                    // force refresh tylko wtedy, gdy to konieczne (baza czasu)
                                    if (Ustawienia.Handler.ParametryMontazysta.AutomatycznaAkceptacjaUF || (Program.BazaProdukcji.CzasSerwera() - Ustawienia.Handler.ParametryOgolne.StempelUF_AWP).TotalSeconds <= 241)
                                    {
                                        // bez obsługi wyjątków
                                        prod.WynikAutoAkceptacji = WynikAutoAkceptacji.PrzekazanoDoUslugiFinalizujacej;
                                        // An exception from this save is not caught locally. It
                                        // reaches the outer catch, so the method would return the
                                        // generic error even though finalisation has already been
                                        // written.
                                        prod.ZapiszTylkoAWP();
                                    }
                                    else { F_PodgladProdukcji.AkceptujWynikProdukcjiAutomatycznie(prod, przydzial, przydzial.PozycjaZlecenia.TowarGT, null); }
                                }

                                // Refreshes the order's mode after the production record is saved;
                                // it is reached only on a successful finalisation.
                                przydzial.PozycjaZlecenia.Zlecenie.OdswiezTryb(true);
                                err = "";
                                return true;
                            }
                            else { err = "Błąd finalizacji produkcji"; return false; }
                        }
                        else
                        {
                            // Another holder owns the assignment lock, so nothing has been written
                            // and the worker is told to retry.
                            err = "Blokada na Przydziale produkcji. Ktoś inny właśnie na nim pracuje. Spróbuj ponownie za chwilę.";
                            return false;
                        }
                    }
                    else
                    {
                        err = "Błąd zakładania blokady na Przydziale produkcji.";
                        return false;
                    }
                }
                finally { if (przydzial.Id != 0) Blokada.ZdejmijBlokade(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, TypObiektu.Przydzial, przydzial.Id); }
            }
            catch
            {
                // An exception from any step after the loads, including finalisation or
                // acceptance, ends here, after the finally block has already run.
                err = "Nieznany błąd";
                return false;
            }
        }

        /// <summary>
        /// Wyzerowuje decyzje aplikacji od automatycznym starcie jeżeli operacja nieudana
        /// </summary>
        /// <param name="przydzialId"></param>
        /// <param name="pracownikId"></param>
        /// <param name="stanowiskoId"></param>
        /// <returns></returns>
        public static bool Kolektory3_AnulujStartPrzydzialu(BazaProdukcji bazaPGT, int przydzialId, int pracownikId, int stanowiskoId, out string err)
        {
            // Undoes the start of a piecework assignment that is still in Akord_W_toku, after the
            // same loads and checks as finishing. If the order is in the Wycofywane status, the
            // order position is then cancelled and the order is checked for full cancellation.
            try
            {
                Przydział przydzial = null;
                Stanowisko stanowisko = null;
                Pracownik pracownik = null;
                if (!Przydział.Wczytaj(out przydzial, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, przydzialId, false))
                {
                    err = "Błąd wczytywania danych o Przydziale.";
                    return false;
                }
                if (!Stanowisko.Wczytaj(out stanowisko, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, stanowiskoId, false))
                {
                    err = "Błąd wczytywania danych o Stanowisku.";
                    return false;
                }
                if (!Pracownik.Wczytaj(out pracownik, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, pracownikId, false))
                {
                    err = "Błąd wczytywania danych o Pracowniku.";
                    return false;
                }

                // walidacja
                if (!przydzial.Akordowy) { err = "Wystartować można tylko Przydział akordowy."; return false; }
                if (przydzial.StatusPrzydzialu != StatusPrzydzialu.Akord_W_toku) { err = "Przydział ma zły status."; return false; }
                if (!stanowisko.Aktywne) { err = "Stanowisko jest nieaktywne."; return false; }
                if (!pracownik.Aktywny) { err = "Pracownik jest nieaktywny."; return false; }

                // Pallet reservation and series tracking come from the technologist settings. The
                // first and last flags are passed as false.
                if (bazaPGT.AnulujStartPrzydzialu(przydzial.Id, false
                    , Ustawienia.Handler.ParametryTechnolog.RezerwacjaPalet, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii, false))
                {
                    // anuluj zlecenie
                    if (przydzial.PozycjaZlecenia.Zlecenie.StatusZlecenia == StatusZlecenia.Wycofywane)
                    {
                        // Runs only for orders being withdrawn. It uses the cancelling user and
                        // cancelling station already stored on the order. The
                        // zleceniecalkowicieanulowane output is not used afterwards.
                        bool zleceniecalkowicieanulowane; bazaPGT.AnulujZlecenie(out zleceniecalkowicieanulowane
                            , przydzial.PozycjaZlecenia.Zlecenie.Id, przydzial.PozycjaZlecenia.Id
                            , przydzial.PozycjaZlecenia.Zlecenie.Anulujacy, przydzial.PozycjaZlecenia.Zlecenie.StanowiskoAnulujacy
                            , bazaPGT.BazaMagazyn);
                        // Its result is not used. The method returns success as long as the start
                        // was cancelled, whatever these follow-up calls report.
                        bazaPGT.CzyZamowienieAnulowaneCalkowicie(przydzial.PozycjaZlecenia.Zlecenie_Id);
                    }

                    err = "";
                    return true;
                }
                else { err = "Nie udało się anulować startu Przydziału"; return false; }
            }
            catch
            {
                err = "Nieznany błąd";
                return false;
            }
        }

        #endregion

        #region Obsługa tematu PALET

        // metody ogólne do etykiet dotyczą wszystkich systemów i z nich korzystamy

        #region Etykiety

        /// <summary>
        /// Dodaje zeskanowaną paletę surowca na wejściu produkcji
        /// </summary>
        /// <param name="bazaPGT">Baza produkcji</param>
        /// <param name="przydzialId">Przydział produkcji</param>
        /// <param name="pracownikId">Pracownik</param>
        /// <param name="kodKreskowy">Kod kreskowy palety</param>
        /// <param name="err">Sumaryczny wynik walidacji</param>
        /// <param name="ilosc">Ilość pobierana z palety</param>
        /// <returns></returns>
        public static bool Kolektory3_DodajPaleteNaWejsciu(BazaProdukcji bazaPGT, int przydzialId, int pracownikId, string kodKreskowy, out string err, decimal ilosc = 0)
        {
            // Records an input pallet for a running pallet-based assignment. It validates the norm
            // mode, status, barcode and quantity, then resolves the label to a pallet. If that
            // pallet is already reserved for this assignment, the reservation row becomes a
            // planned consumption. Otherwise the pallet goes through the feature, remaining
            // quantity, reservation, duplicate, component and status checks, and a new
            // planned-consumption row is saved.
            try
            {
                Przydział przydzial = null;
                Pracownik pracownik = null;
                if (!Przydział.Wczytaj(out przydzial, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, przydzialId, false)) { err = "Błąd wczytywania danych o Przydziale."; return false; }
                if (!Pracownik.Wczytaj(out pracownik, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, pracownikId, false)) { err = "Błąd wczytywania danych o Pracowniku."; return false; }

                // walidacja
                if (przydzial.NormaProdukcji == null || (przydzial.NormaProdukcji.KorygowanieSkladnikow != RodzajKorygowania.ProdukcjaPaletami && !(przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv))) { err = "Paletę można zeskanować tylko dla produkcji seryjnej"; return false; }
                // Scanning is allowed only while the assignment is in piecework progress. The norm
                // check before it also refuses an assignment with no norm.
                if (przydzial.StatusPrzydzialu != StatusPrzydzialu.Akord_W_toku) { err = "Przydział ma zły status."; return false; }

                // weryfikacja kodu kreskowego
                if (kodKreskowy.OczyscIntegera().Trim().Length != 13) { err = "Nieprawidłowy kod kreskowy"; return false; }

                // Before this point the barcode, after OczyscIntegera and Trim, must be exactly 13
                // characters, which is the EAN-13 length the label parser expects. The quantity
                // must be positive.
                if (ilosc <= 0m) { err = "Za mała ilość"; return false; }
                // Compares against Math.Round(ilosc, 3) to reject more than three decimal places.
                // Example: 1.250 passes, while 1.2504 rounds to 1.250, differs from itself and is
                // refused.
                if (ilosc != Math.Round(ilosc, 3)) { err = "Ilość musi być podana z dokładnością maksymalnie do 3 miejsc po przecinku."; return false; }

                // The cleaned code is parsed by EAN13Etykiety into a label kind and a pallet id.
                // Only pallet labels go on, and the message uses the configurable pallet wording.
                var kod = kodKreskowy.OczyscIntegera().Trim();
                var etykieta = new EAN13Etykiety(kod, bazaPGT);
                if (etykieta.Rodzaj != RodzajEtykiety.Paleta) { err = "Zeskanowana etykieta nie dotyczy " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo1Palety.ToLower(); return false; }

                Paleta wybrana = null;
                // A successful load that yields a null pallet is treated as a load failure too.
                if (!Paleta.Wczytaj(out wybrana, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, etykieta.Paleta_IdPalety.NaInt(), false) || wybrana == null) { err = "Błąd wczytywania danych o " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo2Palecie.ToLower(); return false; }
                // An existing RezerwacjaPalety row for this pallet is turned into a planned
                // consumption in place. Its date, production and reporter are updated, and its
                // quantity is left as it was. This path returns before the feature, remaining
                // quantity, component and deleted-status checks below, so a reserved pallet skips
                // them.
                if (przydzial.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RezerwacjaPalety && o.Paleta_Id == wybrana.Id).Count() > 0)
                {
                    var ODRZUT = przydzial.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RezerwacjaPalety && o.Paleta_Id == wybrana.Id).First();
                    ODRZUT.DataUtworzenia = bazaPGT.CzasSerwera();
                    ODRZUT.Produkcja = przydzial.Produkcja != null ? przydzial.Produkcja : null;
                    ODRZUT.Raportujacy = pracownik;
                    ODRZUT.RodzajOdrzutu = RodzajOdrzutu.RozchodPaletyZaplanowany;
                    // operacja na bazie
                    if (ODRZUT.Zapisz(null, false))
                    {
                        przydzial.OdrzutyProdukcji.Add(ODRZUT);
                        if (przydzial.Produkcja != null) przydzial.Produkcja.OdrzutyProdukcji.Add(ODRZUT);
                        err = "";
                        return true;
                    }
                    else { err = "Wystąpił problem podczas zapisu danych o " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo2Palecie.ToLower(); return false; }
                }
                // The pallet's goods must carry the feature configured as CechaPaletowaId. Goods
                // without it are refused as not tracked by scanning.
                if (wybrana.TowarGT.Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId) == 0) { err = "Zeskanowana " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo0Paleta.ToLower() + " zawiera elementy nieśledzone (nie podlegające skanowaniu)"; return false; }
                // Two quantity checks, both taking the series-tracking setting. The first refuses
                // a pallet with nothing left outside documents (already consumed). The second
                // refuses one whose available quantity is used up by reservations.
                if (wybrana.IloscPozostalaBezDokNULL(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii) <= 0) { err = "Zeskanowana " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo0Paleta.ToLower() + " została już rozchodowana"; return false; }
                if (wybrana.IloscDostepna(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii) <= 0) { err = "Zeskanowana " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo0Paleta.ToLower() + " została cakowicie zarezerwowana"; return false; }
                // Refuses a pallet already linked to this assignment as a planned consumption, a
                // post-assembly consumption or a reservation. Reserved pallets were already
                // handled by the branch above.
                if (przydzial.OdrzutyProdukcji.Where(o => (o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyPoMontazu || o.RodzajOdrzutu == RodzajOdrzutu.RezerwacjaPalety) && o.Paleta_Id == wybrana.Id).Count() > 0) { err = "Zeskanowana " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo0Paleta.ToLower() + " została już zeskanowana do tej produkcji"; return false; }
                // The pallet's goods must be a direct component of the product under this norm and
                // buffer. If not, the exchangeability rule below decides.
                if (bazaPGT.SkladnikiProd(przydzial.PozycjaZlecenia.TowarGT, przydzial.NormaProdukcji, przydzial.Buffor).Count(s => s.SkladnikKompletu_Id == wybrana.Id_tw) == 0)
                {
                    // jak nie pasuje towar bezpośrednio, to sprawdź metodę wymienności wyrobów
                    NormaProdukcji[] nn; NormaProdukcji.Wczytaj_WgIdsTwAktualna(out nn, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, new[] { wybrana.Id_tw }, true);
                    // Keeps only the current norms of the pallet's goods that belong to a product
                    // family. Goods with no family norm cannot qualify as an exchangeable item.
                    nn = nn.Where(n => n.RodzinaWyrobu != null).ToArray();
                    // No family norm means the goods neither match a component nor have an
                    // exchangeable route. The message names the goods by symbol and name, or "-:-"
                    // when the pallet has no goods.
                    if (nn.Count() == 0) { err = "Zeskanowana " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo0Paleta.ToLower() + " zawiera elementy nie pasujące do tej produkcji: " + (wybrana.TowarGT == null ? "-:-" : wybrana.TowarGT.Symbol + " - " + wybrana.TowarGT.Nazwa); return false; }
                    // Loads every current norm of the families found, and the scan passes when one
                    // of those norms produces the pallet's goods id.
                    NormaProdukcji[] nn2 = null; NormaProdukcji.Wczytaj_WgAktualnaRodziny(ref nn2, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, true, nn.Select(n => n.RodzinaWyrobu_Id).ToArray());
                    if (!nn2.Any(n => n.Id_Tw == wybrana.Id_tw)) { err = "Zeskanowana " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo0Paleta.ToLower() + " zawiera elementy nie pasujące do tej produkcji: " + (wybrana.TowarGT == null ? "-:-" : wybrana.TowarGT.Symbol + " - " + wybrana.TowarGT.Nazwa); return false; }
                }
                // This deleted-status check comes after the others, so a deleted pallet that also
                // fails an earlier check gets that earlier message instead.
                if (wybrana.Status == StatusPalety.Usunieta) { err = "Zeskanowana " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo0Paleta.ToLower() + " jest dezaktywowana i nie może zostać dodana do tej produkcji"; return false; }
                // The new row's quantity is capped at what the pallet still has available.
                // Example: ilosc 50 with 30 available records 30. The delivery code is copied from
                // the pallet, and the row is linked to both the assignment and its production, if
                // one exists.
                var odrzut = new OdrzutProdukcji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    Buffor = null,
                    DataUtworzenia = bazaPGT.CzasSerwera(),
                    Id_tw = wybrana.Id_tw,
                    Ilosc = ilosc <= 0m ? wybrana.IloscDostepna(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii) : Math.Min(ilosc, wybrana.IloscDostepna(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii)),
                    KodDostawy = wybrana.KodDostawy,
                    Paleta = wybrana,
                    Produkcja = przydzial.Produkcja != null ? przydzial.Produkcja : null,
                    Przydzial = przydzial,
                    Raportujacy = pracownik,
                    RodzajOdrzutu = RodzajOdrzutu.RozchodPaletyZaplanowany,
                    Uwagi = "",
                    DokumentGT = null,
                    DokumentNrPelny = ""
                };

                // After a successful save, the row is also added to the in-memory lists of the
                // assignment and its production, so those objects reflect the scan without being
                // reloaded.
                if (odrzut.Zapisz(null, false))
                {
                    przydzial.OdrzutyProdukcji.Add(odrzut);
                    if (przydzial.Produkcja != null) przydzial.Produkcja.OdrzutyProdukcji.Add(odrzut);
                    err = "";
                    return true;
                }
                else { err = "Wystąpił problem podczas zapisu danych o " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo2Palecie.ToLower(); return false; }
            }
            catch
            {
                err = "Nieznany błąd";
                return false;
            }
        }

        /// <summary>
        /// Pobiera listę dozwolonych norm w przypadku produkcji z przygotowaniem na czas "stop-start".
        /// </summary>
        /// <param name="bazaPGT">Baza produkcji</param>
        /// <param name="przydzialId">Przydział produkcji</param>
        /// <param name="opcjeWyrobow">Lista norm rozumiana dodatkowo, jako lista wyrobów, które można wygenerować na etykiecie</param>
        /// <returns>Status metody</returns>
        public static bool Kolektory3_ListaOpcjiNaWyjsciu(BazaProdukcji bazaPGT, int przydzialId, out NormaProdukcji[] opcjeWyrobow, out string err)
        {
            // Returns the norms whose products may be printed on an output label. For
            // ProdukcjaPaletamiAdv with a product family, these are the active family norms that
            // have goods, when there is more than one. In every other case with a norm, it is the
            // assignment's own norm. Without a norm it returns false.
            try
            {
                Przydział przydzial = null;
                if (!Przydział.Wczytaj(out przydzial, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, przydzialId, false)) { err = "Błąd wczytywania danych o Przydziale."; opcjeWyrobow = null; return false; }

                #region Produkcja seryjna

                if (przydzial.NormaProdukcji != null && (przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami || przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv))
                {
                    if (przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv && przydzial.NormaProdukcji.RodzinaWyrobu != null)
                    {
                        {
                            // wczytaj wszystkie normy tej rodziny tej samej, którą wzięto za podstawę decyzji o zadaniu
                            NormaProdukcji[] nn; NormaProdukcji.Wczytaj_WgAktualnaRodzina(out nn, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, true
                                    , przydzial.NormaProdukcji.RodzinaWyrobu_Id);
                            // Needs more than one active family norm with goods. With exactly one,
                            // the assignment's own norm is returned instead of that family member.
                            if (nn.Count(p => p.Aktywna && p.TowarGT != null) > 1)
                            {
                                err = "";
                                // Family options are sorted by goods symbol for display; norms
                                // without goods were filtered out first, so the sort key is never
                                // null.
                                opcjeWyrobow = nn.Where(p => p.Aktywna && p.TowarGT != null).OrderBy(x => x.TowarGT.Symbol).ToArray();
                                return true;
                            }
                            else
                            {
                                err = "";
                                opcjeWyrobow = new[] { przydzial.NormaProdukcji };
                                return true;
                            }
                        }
                    }
                    else
                    {
                        err = "";
                        opcjeWyrobow = new[] { przydzial.NormaProdukcji };
                        return true;
                    }
                }

                #endregion
                #region Produkcja bez automatycznego dodawania surowca i bez tryby magazynowego po stronie systemu komputerowego

                // Reached only when the norm is not pallet-based or is missing, since both pallet
                // modes returned above.
                if (przydzial.NormaProdukcji != null)
                {
                    err = "";
                    opcjeWyrobow = new[] { przydzial.NormaProdukcji };
                    return true;
                }
                else
                {
                    err = "Brak Normy produkcji";
                    opcjeWyrobow = null;
                    return false;
                }

                #endregion
            }
            catch
            {
                err = "Nieznany błąd";
                opcjeWyrobow = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera listę wymaganych surowców, wyliczonych wg danych o przygotowaniu
        /// </summary>
        /// <param name="bazaPGT"></param>
        /// <param name="przydzialId"></param>
        /// <param name="err"></param>
        /// <param name="potrzebneSurowce"></param>
        /// <returns></returns>
        public static bool Kolektory3_ListaSurowcow(BazaProdukcji bazaPGT, int przydzialId, out PotrzebneSurowce[] potrzebneSurowce, out string err)
        {
            // Builds the list of required materials. For each component of the product, it
            // computes the quantity per set as kom.Ilosc / Komplet.PrzelicznikJm *
            // SkladnikKompletu.PrzelicznikJm, and the total by also multiplying by the
            // assignment's Ilosc. Example: component quantity 6, set factor 2, component factor 1
            // and assignment quantity 10 give 3 per set and 30 in total. Only scanned pallet
            // components get reserved and scanned sums.
            try
            {
                Przydział przydzial = null;
                if (!Przydział.Wczytaj(out przydzial, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, przydzialId, false)) { err = "Błąd wczytywania danych o Przydziale."; potrzebneSurowce = null; return false; }

                List<PotrzebneSurowce> surowce = new List<PotrzebneSurowce>();

                #region Standardowa produkcja

                // The first branch covers an assignment with a norm, or one marked as requiring
                // preparation. The second covers an assignment with neither.
                if (przydzial.NormaProdukcji != null || przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) // jak jest norma, to normalnie, albo jak nie ma i pozycja ma przygotowanie, to bierze normalnie
                {
                    #region Normalne pobranie z normy produkcji o danym identyfikatorze
                    // The inner catch returns the generic error with a null array, so an exception
                    // never yields a partly filled list.
                    try
                    {
                        ITowarERP towar;
                        // The goods are looked up by the order position's IdTw_Sub. When the
                        // lookup fails, no component is added, and the method still returns true
                        // with an empty array, because err is reset to "" afterwards.
                        if (Program.BazaMagazyn.Towary.PobierzTowar(out towar, out err, przydzial.PozycjaZlecenia.IdTw_Sub))
                        {
                            // Pallet-based norms split their components into scanned ones, which
                            // carry the pallet feature, and plain ones. Every other norm lists all
                            // components as plain.
                            if (przydzial.NormaProdukcji != null && (
                                    przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami
                                    || przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv))
                            {
                                // SkladnikiProd is given the goods object from the ERP lookup
                                // here, whereas the input-scan check passes the order position's
                                // TowarGT.
                                var komponenty = bazaPGT.SkladnikiProd(towar, przydzial.NormaProdukcji, przydzial.Buffor);
                                for(int i=0;i<komponenty.Length;i++)
                                {
                                    var kom = komponenty[i];
                                    // towar zgodny - dodaj surowiec pasujący w bazie
                                    if (kom.SkladnikKompletu.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId))
                                    {
                                        // weryfikacja metody wymienności
                                        NormaProdukcji[] nn; NormaProdukcji.Wczytaj_WgIdsTwAktualna(out nn, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, new[] { kom.SkladnikKompletu_Id }, true);
                                        // Keeps only the current norms of this component that
                                        // belong to a product family. Their presence decides
                                        // whether reserved and scanned rows are matched by the
                                        // exact goods id or by the whole family.
                                        nn = nn.Where(n => n.RodzinaWyrobu != null).ToArray();
                                        // Without a family, only rows for exactly this component
                                        // count. Zarezerwowano sums RezerwacjaPalety rows, and
                                        // Zeskanowano sums planned and post-assembly consumptions.
                                        // Both count only rows with no pallet, or whose pallet is
                                        // deleted and has no document position.
                                        if (nn.Count() == 0)
                                        {
                                            // towar z cechą paletową pasujący do tej produkcji

                                            surowce.Add(new PotrzebneSurowce()
                                            {
                                                Towar = kom.SkladnikKompletu,
                                                Jm = kom.SkladnikKompletu.PrzelicznikJm == 1m ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                                Masowy = false,
                                                WjednymKomplecie = kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                                WsumieJest = kom.Ilosc / kom.Komplet.PrzelicznikJm * przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,
                                                Skanowany = true,
                                                Zarezerwowano = przydzial.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RezerwacjaPalety && o.Id_tw == kom.SkladnikKompletu_Id && ((o.Paleta!=null && o.Paleta.Status==StatusPalety.Usunieta && o.Paleta.PozycjaDokumentu==null) || o.Paleta==null )).Sum(o => o.Ilosc),
                                                Zeskanowano = przydzial.OdrzutyProdukcji.Where(o => (o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyPoMontazu) && o.Id_tw == kom.SkladnikKompletu_Id && ((o.Paleta!=null && o.Paleta.Status==StatusPalety.Usunieta && o.Paleta.PozycjaDokumentu ==null) || o.Paleta==null )).Sum(o => o.Ilosc)
                                            });
                                        }
                                        else
                                        {
                                            // normy w jednej rodzinie wyrobów
                                            NormaProdukcji[] nn2 = null; NormaProdukcji.Wczytaj_WgAktualnaRodziny(ref nn2, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, true, nn.Select(n => n.RodzinaWyrobu_Id).ToArray());

                                            // With families, rows for any goods produced by a norm
                                            // of those families count toward this component, so a
                                            // pallet of an exchangeable product adds to its sums
                                            // under the same pallet condition.
                                            surowce.Add(new PotrzebneSurowce()
                                            {
                                                Towar = kom.SkladnikKompletu,
                                                Jm = kom.SkladnikKompletu.PrzelicznikJm == 1m ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                                Masowy = false,
                                                WjednymKomplecie = kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                                WsumieJest = kom.Ilosc / kom.Komplet.PrzelicznikJm * przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,
                                                Skanowany = true,
                                                Zarezerwowano = przydzial.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RezerwacjaPalety && nn2.Select(n => n.Id_Tw).Contains(o.Id_tw) && ((o.Paleta != null && o.Paleta.Status == StatusPalety.Usunieta && o.Paleta.PozycjaDokumentu == null) || o.Paleta == null)).Sum(o => o.Ilosc),
                                                Zeskanowano = przydzial.OdrzutyProdukcji.Where(o => (o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyPoMontazu) && nn2.Select(n => n.Id_Tw).Contains(o.Id_tw) && ((o.Paleta != null && o.Paleta.Status == StatusPalety.Usunieta && o.Paleta.PozycjaDokumentu == null) || o.Paleta == null )).Sum(o => o.Ilosc)
                                            });
                                        }
                                    }
                                    else
                                    {
                                        // towar na pewno inny, więc dodajemy, jako towar do zeskanowania (chyba, że jest pasujący)
                                        if (kom.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
                                        {
                                            // Components without the pallet feature are listed as
                                            // not scanned, with zero counts. The branch for Towar
                                            // goods with KodyDostaw on builds the same entry as
                                            // the one below.
                                            surowce.Add(new PotrzebneSurowce()
                                            {
                                                Towar = kom.SkladnikKompletu,
                                                Jm = kom.SkladnikKompletu.PrzelicznikJm == 1m ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                                Masowy = false,
                                                WjednymKomplecie = kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                                WsumieJest = kom.Ilosc / kom.Komplet.PrzelicznikJm * przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,
                                                Skanowany = false,
                                                Zarezerwowano = 0, Zeskanowano = 0
                                            }); // produkcje usługowe
                                        }
                                        else
                                        {
                                            surowce.Add(new PotrzebneSurowce()
                                            {
                                                Towar = kom.SkladnikKompletu,
                                                Jm = kom.SkladnikKompletu.PrzelicznikJm == 1m ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                                Masowy = false,
                                                WjednymKomplecie = kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                                WsumieJest = kom.Ilosc / kom.Komplet.PrzelicznikJm * przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,
                                                Skanowany = false,
                                                Zarezerwowano = 0, Zeskanowano = 0
                                            });
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // produkcja nieseryjna - wtedy po prostu wyświetlane są wszystkie składniki i wymagają dodania
                                foreach (var kom in bazaPGT.SkladnikiProd(towar, przydzial.NormaProdukcji, przydzial.Buffor))
                                {
                                    // For norms that are not pallet-based, every component is
                                    // listed as not scanned, with zero reserved and zero scanned,
                                    // whatever its kind.
                                    if (kom.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
                                    {
                                        surowce.Add(new PotrzebneSurowce()
                                        {
                                            Towar = kom.SkladnikKompletu,
                                            Jm = kom.SkladnikKompletu.PrzelicznikJm == 1m ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                            Masowy = false,
                                            WjednymKomplecie = kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                            WsumieJest = kom.Ilosc / kom.Komplet.PrzelicznikJm * przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,
                                            Skanowany = false,
                                            Zarezerwowano = 0, Zeskanowano = 0
                                        });
                                    }
                                    else
                                    {
                                        surowce.Add(new PotrzebneSurowce()
                                        {
                                            Towar = kom.SkladnikKompletu,
                                            Jm = kom.SkladnikKompletu.PrzelicznikJm == 1m ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                            Masowy = false,
                                            WjednymKomplecie = kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                            WsumieJest = kom.Ilosc / kom.Komplet.PrzelicznikJm * przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,
                                            Skanowany = false,
                                            Zarezerwowano = 0, Zeskanowano = 0
                                        });
                                    }
                                }
                            }
                        }
                    }
                    catch { err = "Nieznany błąd"; potrzebneSurowce = null; return false; }
                    // The array is built only after the inner try completes. An empty component
                    // list still gives true with an empty array.
                    potrzebneSurowce = surowce.ToArray();
                    err = "";
                    return true;
                    #endregion
                }
                #endregion
                #region Produkcja bez automatycznego dodawania surowca i bez tryby magazynowego po stronie systemu komputerowego
                else
                {
                    #region Normalne pobranie dla dokładnie tej samej normy, co w tym Przydziale produkcji
                    // Second branch: no norm and no required preparation. The components come from
                    // SkladnikiProd with a null norm, and Zarezerwowano is never set, so it keeps
                    // its default value.
                    try
                    {
                        if (przydzial != null)
                        {
                            ITowarERP towar;
                            if (Program.BazaMagazyn.Towary.PobierzTowar(out towar, out err, przydzial.PozycjaZlecenia.IdTw_Sub))
                            {
                                foreach (var kom in bazaPGT.SkladnikiProd(towar, przydzial.NormaProdukcji, przydzial.Buffor))
                                {
                                    // Both cases build the same not-scanned entry with Zeskanowano
                                    // 0, so the Towar and KodyDostaw condition does not change the
                                    // result here.
                                    if (kom.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
                                    {
                                        surowce.Add(new PotrzebneSurowce()
                                        {
                                            Towar = kom.SkladnikKompletu,
                                            Jm = kom.SkladnikKompletu.PrzelicznikJm == 1m ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                            Masowy = false,
                                            WjednymKomplecie = kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                            WsumieJest = kom.Ilosc / kom.Komplet.PrzelicznikJm * przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,
                                            Skanowany = false,
                                            Zeskanowano = 0
                                        });
                                    }
                                    else
                                    {
                                        surowce.Add(new PotrzebneSurowce()
                                        {
                                            Towar = kom.SkladnikKompletu,
                                            Jm = kom.SkladnikKompletu.PrzelicznikJm == 1m ? kom.SkladnikKompletu.Jm : kom.SkladnikKompletu.JmPrzelicznika,
                                            Masowy = false,
                                            WjednymKomplecie = kom.Ilosc / kom.Komplet.PrzelicznikJm * kom.SkladnikKompletu.PrzelicznikJm,
                                            WsumieJest = kom.Ilosc / kom.Komplet.PrzelicznikJm * przydzial.Ilosc * kom.SkladnikKompletu.PrzelicznikJm,
                                            Skanowany = false,
                                            Zeskanowano = 0
                                        });
                                    }
                                }
                            }
                        }
                    }
                    catch { err = "Nieznany błąd"; potrzebneSurowce = null; return false; }
                    // Set even when the goods lookup failed, in which case the list is empty and
                    // err, which PobierzTowar may have filled, is cleared.
                    potrzebneSurowce = surowce.ToArray();
                    err = "";
                    return true;
                    #endregion
                }

                #endregion
            }
            catch
            {
                // Reached for exceptions outside both inner try blocks, such as one thrown while
                // loading the assignment.
                err = "Nieznany błąd";
                potrzebneSurowce = null;
                return false;
            }
        }

        /// <summary>
        /// Wydruk etykiety palety
        /// </summary>
        /// <param name="bazaPGT">Baza produkcji</param>
        /// <param name="przydzialId">Przydział produkcji</param>
        /// <param name="pracownikId">Pracownik</param>
        /// <param name="stanowiskoId">Stanowisko</param>
        /// <param name="stacjaId">Stacja robocza</param>
        /// <param name="normaId">Norma produkcji z listy w metodzie powyżej</param>
        /// <param name="ilosc">Ilość wyrobu na palecie</param>
        /// <param name="kodDostawy">Kod dostawy</param>
        /// <param name="sposobPakowaniaId">Identyfikator sposobu pakowania</param>
        /// <param name="uwagi">Uwagi</param>
        /// <param name="err">Informacje o sukcesie bądź porażce</param>
        /// <returns></returns>
        public static bool Kolektory3_DodajPaleteNaWyjsciu(BazaProdukcji bazaPGT, int przydzialId, int pracownikId, int stanowiskoId, int stacjaId, int normaId, decimal ilosc, string kodDostawy, int sposobPakowaniaId, string uwagi, out string err, out Paleta paleta)
        {
            // Creates and saves an output pallet for a running pallet-based assignment. Its
            // product and cost weight come from normaId, which may be any option returned by the
            // output-options list, while the mode and status checks use the assignment's own norm.
            // The created pallet is returned through paleta.
            try
            {
                Przydział przydzial = null;
                Pracownik pracownik = null;
                StacjaRobocza stacjaRobocza = null;
                Stanowisko stanowisko = null;
                NormaProdukcji norma = null;
                PakowanieWyrobu pakowanie = null;

                if (!Przydział.Wczytaj(out przydzial, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, przydzialId, false)) { err = "Błąd wczytywania danych o Przydziale."; paleta = null; return false; }
                if (!Pracownik.Wczytaj(out pracownik, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, pracownikId, false)) { err = "Błąd wczytywania danych o Pracowniku."; paleta = null; return false; }
                if (!StacjaRobocza.Wczytaj(out stacjaRobocza, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, stacjaId, false)) { err = "Błąd wczytywania danych o Stacji roboczej."; paleta = null; return false; }
                if (!Stanowisko.Wczytaj(out stanowisko, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, stanowiskoId, false)) { err = "Błąd wczytywania danych o Stanowisku."; paleta = null; return false; }
                if (!NormaProdukcji.Wczytaj(out norma, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, normaId, false)) { err = "Błąd wczytywania danych o Normie produkcji."; paleta = null; return false; }
                // A packaging id above zero must be among the chosen norm's PakowaniaWyrobu, or
                // the call fails. Zero or a negative id means no packaging, so the pallet gets no
                // packaging goods and IloscOpakowania 0.
                if (sposobPakowaniaId > 0) { if (norma.PakowaniaWyrobu.Count(p => p.Id == sposobPakowaniaId) > 0) pakowanie = norma.PakowaniaWyrobu.First(p => p.Id == sposobPakowaniaId); else { err = "Błąd wczytywania danych o Sposobie pakowania."; paleta = null; return false; } }

                // walidacja
                if (ilosc <= 0m) { err = "Za mała ilość"; paleta = null; return false; }
                // Same three-decimal rule as input scanning: 2.125 passes, 2.1254 is refused.
                if (ilosc != Math.Round(ilosc, 3)) { err = "Ilość musi być podana z dokładnością maksymalnie do 3 miejsc po przecinku."; paleta = null; return false; }
                // Output pallets are allowed only for assignments whose own norm is pallet-based,
                // whichever normaId was chosen for the label.
                if (przydzial.NormaProdukcji == null || (przydzial.NormaProdukcji.KorygowanieSkladnikow != RodzajKorygowania.ProdukcjaPaletami && !(przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv))) { err = "Paletę można wstawić tylko dla produkcji seryjnej"; paleta = null; return false; }
                // The pallet is built only while the assignment is in piecework progress.
                if (przydzial.StatusPrzydzialu != StatusPrzydzialu.Akord_W_toku) { err = "Przydział ma zły status."; paleta = null; return false; }
                // NumerPelny is Wspolrzedne, then "E ", then one more than the current pallet
                // count of the production, or of the assignment when there is no production.
                // Example: coordinates "A/5" with 2 pallets give "A/5E 3". Kontrahent is taken
                // from the payer of the linked commercial document if there is one, otherwise from
                // the order's contractor.
                var pal = new Paleta(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Buffor = null,
                    DataUtworzenia = bazaPGT.CzasSerwera(),
                    DataWydruku = null,
                    DokumentGT = null,
                    DokumentNrPelny = "",
                    FlagaDrukowania = FlagaDrukowania.NONE,
                    Id = 0,
                    OpakowanieGT = pakowanie == null ? null : pakowanie.TowarGT,
                    TowarGT = norma.TowarGT,
                    Ilosc = ilosc,
                    IloscOpakowania = pakowanie == null ? 0m : pakowanie.Ilosc,
                    KodDostawy = kodDostawy,
                    NumerPelny = przydzial.Wspolrzedne + "E " + ((przydzial.Produkcja == null ? przydzial.Palety.Count() + 1 : przydzial.Produkcja.Palety.Count() + 1).ToString()),
                    PozycjePalety = new List<PozycjaPalety>(),
                    Produkcja = przydzial.Produkcja == null ? null : przydzial.Produkcja,
                    Przydzial = przydzial,
                    Raportujacy = pracownik,
                    Rodzaj = RodzajPalety.Wyjsciowa,
                    StacjaRobocza = stacjaRobocza,
                    StacjaRoboczaWydruku = null,
                    Stanowisko = stanowisko,
                    Status = StatusPalety.Aktywna,
                    Uwagi = uwagi,
                    ZurzyciaPalety = new List<OdrzutProdukcji>(),
                    SposobPakowania = pakowanie,
                    WagaKosztuPalety = norma.WagaKosztu,
                    NormaProdukcjiPalety = norma,
                    DokumentZK = przydzial.PozycjaZlecenia.DoPozycjaDokumentu != null ? przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy : null,
                    Kontrahent = przydzial.PozycjaZlecenia.DoPozycjaDokumentu != null ? przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy.Platnik : przydzial.PozycjaZlecenia.Zlecenie.Kontrahent,
                    TerminWaznosci = null,
                    FlagaWlasna = null,
                    FlagaWlasnaUwaga = "",
                    WMS_IloscPozostala = null,
                    WMS_Status = StatusWMS.Nieaktywny,
                    WMS_DataStatusu = null,
                    WMS_PodPrzydzial = null,
                    WMS_Magazyn = null,
                    WMS_LokalizacjaWMS = null,
                    WMS_StatusEx = StatusExWMS.NONE,
                    WMS_NrOryginalu = "",
                };

                // Each output pallet gets exactly one position, carrying the same goods, quantity,
                // delivery code and remarks. The worker is both Pracownik and Raportujacy.
                pal.PozycjePalety.Add(new PozycjaPalety(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Buffor = null,
                    DataUtworzenia = bazaPGT.CzasSerwera(),
                    Ilosc = Math.Round(ilosc, 3),
                    KodDostawy = kodDostawy,
                    Paleta = pal,
                    Pracownik = pracownik,
                    Produkcja = przydzial.Produkcja,
                    Raportujacy = pracownik,
                    TowarGT = norma.TowarGT,
                    Uwagi = uwagi,
                    Id = 0
                });

                // Only an empty string triggers generation; a null kodDostawy does not equal ""
                // and is stored as null. Generation runs before the save, so the stored pallet
                // carries the generated code.
                if (kodDostawy == "")
                {
                    if (IndywidualneRozwiazania.Rozwiazania.WygenerujKodDostawyPalety(pal))
                    {
                        kodDostawy = pal.KodDostawy.NaString();
                    }
                }


                // Saved with Program.BazaProdukcji and true, not through bazaPGT. The pallet is
                // returned only on success.
                if (pal.Zapisz(Program.BazaProdukcji, true))
                {
                    err = "";
                    paleta = pal;
                    return true;
                }
                else { err = "Błąd zapisu do bazy"; paleta = null; return false; }
            }
            catch
            {
                err = "Nieznany błąd";
                paleta = null;
                return false;
            }
        }

        /// <summary>
        /// Na rozkaz z WWW drukuje wskazaną etykietę na wskazanej stacji
        /// </summary>
        /// <param name="bazaPGT">Baza produkcji</param>
        /// <param name="paletaId">Id palety</param>
        /// <param name="stacjaId">Id stacji roboczej</param>
        /// <param name="err">Informacje o sukcesie bądź porażce</param>
        /// <returns></returns>
        public static bool Kolektory3_DrukujEktykiete(BazaProdukcji bazaPGT, int paletaId, int stacjaId, out string err)
        {
            // Prints nothing itself. It marks the pallet as redirected to printing, stamps the
            // server time and target station, and saves only those fields.
            try
            {
                StacjaRobocza stacja = null;
                Paleta paleta = null;
                if (!StacjaRobocza.Wczytaj(out stacja, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, stacjaId, false)) { err = "Błąd wczytywania danych o Stacji roboczej."; paleta = null; return false; }
                if (!Paleta.Wczytaj(out paleta, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, paletaId, false)) { err = "Błąd wczytywania danych o Etykiecie."; paleta = null; return false; }

                // All three fields must be set before the save that follows, since that save
                // writes the flag together with the station.
                paleta.FlagaDrukowania = FlagaDrukowania.PrzekierowanaDoDruku;
                paleta.DataWydruku = Program.BazaProdukcji.CzasSerwera();
                paleta.StacjaRoboczaWydruku = stacja;

                if (paleta.ZapiszTylkoFlagaDrukowaniaIStacja()) { err = ""; return true; }
                else { err = "Wystąpił błąd z przekierowaniem etykiety"; return false; }


            }
            catch
            {
                err = "Nieznany błąd";
                return false;
            }
        }

        #endregion

        #region Nowe zadanie z ręki

        /// <summary>
        /// Pobiera listę opcji produkcji do wyboru przez pracownika, którą można wstawić jako ZSR.
        /// </summary>
        /// <param name="stanowiskoId">Stanowisko</param>
        /// <param name="opcjeProdukcji">Lista opcji produkcji do wyboru przez pracownika</param>
        /// <param name="err">Informacje o sukcesie bądź porażce</param>
        /// <returns></returns>
        public static bool Kolektory3_ListaOpcjiWstawZadanieZreki(BazaProdukcji bazaPGT, int stanowiskoId, out string err, out NormaProdukcji[] opcjeProdukcji)
        {
            // Lists the norms a worker on this station may turn into an ad-hoc task. It keeps
            // current norms that have no brigade restriction, or that have a brigade whose
            // Stanowisko_Id equals the station's Ojciec_Id. It then drops norms without goods,
            // keeps active ones and sorts them by goods symbol.
            try
            {
                Stanowisko stanowisko = null;
                if (!Stanowisko.Wczytaj(out stanowisko, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, stanowiskoId, false)) { err = "Błąd wczytywania danych o Stanowisku."; opcjeProdukcji = null; return false; }

                NormaProdukcji[] nn; NormaProdukcji.Wczytaj_WgAktualnaFaktow(out nn, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, true);
                // A norm with an empty Brygady list is open to every station. Otherwise, one
                // brigade entry matching the station's parent is enough.
                nn = nn.Where(n => n.Brygady.Count() == 0 || n.Brygady.Count(b => b.Stanowisko_Id == stanowisko.Ojciec_Id) > 0).ToArray();
                nn = nn.Where(n => n.TowarGT != null).ToArray();

                opcjeProdukcji = nn.Where(p => p.Aktywna && p.TowarGT != null).OrderBy(x => x.TowarGT.Symbol).ToArray();
                err = "";
                return true;
            }
            catch
            {
                err = "Nieznany błąd";
                opcjeProdukcji = null;
                return false;
            }
        }

        /// <summary>
        /// Wstawia zadanie z ręki
        /// </summary>
        /// <param name="bazaPGT"></param>
        /// <param name="stanowiskoId"></param>
        /// <param name="normaProdukcjiId"></param>
        /// <param name="ilosc"></param>
        /// <param name="uwagi"></param>
        /// <param name="err"></param>
        /// <param name="nowyPrzydzial"></param>
        /// <param name="poswiadczajacy"></param>
        /// <returns></returns>
        public static bool Kolektory3_WstawZadanieZreki(BazaProdukcji bazaPGT, int stanowiskoId, int normaProdukcjiId, decimal ilosc, string uwagi, out string err, out Przydział nowyPrzydzial, Uzytkownik poswiadczajacy = null)
        {
            // Adds an ad-hoc task through DodajPozycjeDoZPc. The checks repeat the filter of the
            // options list and add a positive three-decimal quantity and goods that exist and are
            // not blocked, so a norm id picked from that list normally passes.
            try
            {
                Stanowisko stanowisko = null;
                NormaProdukcji norma = null;
                Przydział przyd = null;
                if (!Stanowisko.Wczytaj(out stanowisko, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, stanowiskoId, false)) { err = "Błąd wczytywania danych o Stanowisku."; nowyPrzydzial = null; return false; }
                if (!NormaProdukcji.Wczytaj(out norma, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, normaProdukcjiId, false)) { err = "Błąd wczytywania danych o Normie produkcji."; nowyPrzydzial = null; return false; }
                if (ilosc <= 0) { err = "Ilośc musi być większa od 0."; nowyPrzydzial = null; return false; }
                if (ilosc != Math.Round(ilosc, 3)) { err = "Ilość musi być podana z dokładnością maksymalnie do 3 miejsc po przecinku."; nowyPrzydzial = null; return false; }
                if (!norma.Aktywna) { err = "Norma jest nieaktywna."; nowyPrzydzial = null; return false; }
                // Same brigade rule as the options list: a restricted norm must name the station's
                // parent.
                if (norma.Brygady.Count() > 0 && norma.Brygady.Count(b => b.Stanowisko_Id == stanowisko.Ojciec_Id) == 0) { err = "Tego zadania nie można wykonać na tym Stanowisku."; nowyPrzydzial = null; return false; }
                if (norma.TowarGT == null || norma.TowarGT.Zablokowany) { err = "Towar nie istnieje lub jest zablokowany"; nowyPrzydzial = null; return false; }
                // The task is dated by the server clock and attached to the station, its parent
                // and the parent's parent. The periodicity setting is cast to int, and the
                // optional vouching user is passed through. The created assignment is returned
                // through nowyPrzydzial.
                if (bazaPGT.DodajPozycjeDoZPc(out przyd, bazaPGT.CzasSerwera(), (int)Ustawienia.Handler.ParametryTechnolog.OkresowoscZPc, Ustawienia.Handler.ParametryMontazysta.KodyDostaw, stanowisko, stanowisko.Ojciec, stanowisko.Ojciec.Ojciec, poswiadczajacy, norma, ilosc, "", uwagi, false, true)) { err = ""; nowyPrzydzial = przyd; return true; }
                else { err = "Błąd dodawania Zadania"; nowyPrzydzial = null; return false; }
            }
            catch
            {
                err = "Nieznany błąd";
                nowyPrzydzial = null;
                return false;
            }
        }

        #endregion

        #endregion

        #region Odnowienie blokady

        /// <summary>
        /// Odnawia blokadę zalogowania pracownika na stanowisko
        /// </summary>
        /// <param name="bazaPGT"></param>
        /// <param name="pracownikId"></param>
        /// <param name="stanowiskoId"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        public static bool Kolektory3_OdnowBlokadeStaniwiskaPracownika(BazaProdukcji bazaPGT, int pracownikId, int stanowiskoId, out string err)
        {
            // Renewal calls the same station lock routine as login, after loading the worker and
            // the station. This method has no try/catch, so an exception reaches the caller
            // instead of becoming a false result.
            Stanowisko stanowisko = null;
            Pracownik pracownik = null;
            if (!Pracownik.Wczytaj(out pracownik, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, pracownikId, false)) { err = "Błąd wczytywania danych o Pracowniku."; return false; }
            if (!Stanowisko.Wczytaj(out stanowisko, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, stanowiskoId, false)) { err = "Błąd wczytywania danych o Stanowisku."; return false; }
            // The message from ZalozBlokadeStanowiskaPracownika is replaced by a fixed text on
            // failure, unlike login, which passes it through.
            if (!bazaPGT.ZalozBlokadeStanowiskaPracownika(stanowisko, pracownik, out err)) { err = "Nie udało się założyć blokady"; return false; }
            else { err = ""; return true; }
        }

        #endregion

        #region Uzupełnienie ekranu

        /// <summary>
        /// Pobiera przydział na podstawie jego identyfikatora
        /// </summary>
        /// <param name="bazaPGT"></param>
        /// <param name="przydzialId"></param>
        /// <param name="przydzial"></param>
        /// <returns></returns>
        public static bool Kolektory3_PobierzPrzydzial(BazaProdukcji bazaPGT, int przydzialId, out Przydział przydzial)
        {
            // Set to null before the try, so the out value is defined even when the loader throws.
            przydzial = null;
            try
            {
                // Returns the loader's own success flag. The assignment is passed out exactly as
                // loaded.
                if (Przydział.Wczytaj(out przydzial, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, przydzialId, false)) return true;
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Pobiera paletę po kodzie kreskowym do wstawienia wyrobu na wejściu
        /// </summary>
        /// <param name="bazaPGT"></param>
        /// <param name="kodKreskowy"></param>
        /// <param name="paleta"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        public static bool Kolektory3_PobierzPalete(BazaProdukcji bazaPGT, string kodKreskowy, out Paleta paleta, out string err, out decimal iloscDostepna)
        {
            // Both outputs are initialised first so that every return path leaves them defined.
            // iloscDostepna is set separately on each path.
            paleta = null;
            err = "";
            try
            {
                // weryfikacja kodu kreskowego
                if (kodKreskowy.OczyscIntegera().Trim().Length != 13) { err = "Nieprawidłowy kod kreskowy"; iloscDostepna = 0m; return false; }

                var kod = kodKreskowy.OczyscIntegera().Trim();
                var etykieta = new EAN13Etykiety(kod, bazaPGT);
                if (etykieta.Rodzaj != RodzajEtykiety.Paleta) { err = "Podany kod kreskowy nie dotyczy palety"; iloscDostepna = 0m; return false; }

                {
                    // Uses the same barcode rules as input scanning. On success, the available
                    // quantity is computed with the series-tracking setting. An exception's
                    // message is appended straight after "Błąd nieznany" with no separator.
                    if (Paleta.Wczytaj(out paleta, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, etykieta.Paleta_IdPalety.NaInt(), false)) { iloscDostepna = paleta.IloscDostepna(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii); return true; }
                    else { err = "Nie udało się wczytać kodu kreskowego"; iloscDostepna = 0m; return false; }
                }
            }
            catch (Exception ex) { err = "Błąd nieznany" + ex.Message; iloscDostepna = 0m; return false; }
        }
        #endregion
    }
}
