/*
 * Decides whether a production assignment may start on a workstation, starts it, accepts finished
 * production with its rejects, and picks out the workstations a foreman, manager or chief may see.
 * Starting first checks what is already running on the station and what slips the worker has open.
 * It then judges the assignment's status and its place in the worker's queue, and writes the new
 * state: a normal assignment gets a new open slip, a piece-rate one only changes status. Each
 * method reports success as a bool, and exceptions in the start and accept methods become false.
 */
using adBazaProdukcja.Encje;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace adBazaProdukcja
{
    public partial class BazaProdukcji
    {
        /// <summary>
        /// Start / kolejny start przydziału.
        /// </summary>
        /// <param name="data">Dla gospodarki z opóźnieniem</param>
        public bool WystartujPrzydzial(out Bloczek bloczek, int przydzial_id, bool akordowy, Stanowisko stanowisko, Pracownik pracownik, int iloscPrzeskokowUPracownika, DateTime? data = null, Uzytkownik poswiadczajacy = null)
        {
            // Any exception, from loading or saving, lands in the catch, which nulls the slip and
            // falls through to return false.
            try
            {
                Przydział[] przydzialyWTolku;
                Bloczek[] bloczki;
                // Both loads must succeed; if either fails, control goes to the final else, so the
                // slip is null and the result is false.
                if (Przydział.Wczytaj_WgStanowiskoPracownikaStatus(out przydzialyWTolku, this, this.BazaMagazyn, this.BazaKadry, stanowisko.Id
                    , StatusPrzydzialu.W_tolku)
                    && Bloczek.Wczytaj_WgIdPracownikaStatusBloczka(out bloczki, this, this.BazaMagazyn, this.BazaKadry, pracownik.Id
                    , StatusBloczka.Otwarty))
                {
                    // The akordowy parameter only controls this check; the branch taken later
                    // follows the loaded assignment's own Akordowy flag. With akordowy false, one
                    // in-progress assignment on the station or one open slip of the worker blocks
                    // the start.
                    if (!akordowy && (przydzialyWTolku.Count() > 0 || bloczki.Count() > 0))
                    {
                        bloczek = null;
                        return false; // Nie może być czegoś w toku przy normalnym wystartowaniu.
                    }


                    Przydział przydzial;
                    if (Przydział.Wczytaj(out przydzial, this, BazaMagazyn, BazaKadry, przydzial_id, false))
                    {
                        bool przydzialDoWystartowania = false;
                        // A paused normal assignment may always resume, whatever its place in the
                        // queue.
                        if (!przydzial.Akordowy)
                        {
                            if (przydzial.StatusPrzydzialu == StatusPrzydzialu.Spauzowane)
                                przydzialDoWystartowania = true;

                            // A queued or partly prepared assignment may start only if few enough
                            // of the worker's active assignments come before it.
                            if (przydzial.StatusPrzydzialu == StatusPrzydzialu.W_kolejce
                                || przydzial.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo)
                            {
                                Przydział[] przydzialyPracownikaAktywne; // Wskazany jest przydział wg stanowiska tylko, bo pracownik mógł właśnie przesiąść się z innego stanowiska na to.
                                // If the active assignments cannot be loaded, the start is refused
                                // rather than judged on an empty queue.
                                if (!Przydział.Wczytaj_WgStanowiskoPracownikaAktywneDlaPracownika(out przydzialyPracownikaAktywne, this, this.BazaMagazyn, this.BazaKadry, stanowisko.Id))
                                {
                                    bloczek = null;
                                    return false;
                                }

                                // Paused ones count no matter their order number; the other
                                // statuses count only with a lower NumerPorzadkowy. Example: 1
                                // paused plus 2 queued ahead gives w_przod = 3, so with
                                // iloscPrzeskokowUPracownika = 3 the check 3 < 3 fails, while with
                                // 4 it passes.
                                int w_przod = 0; // Wyliczanie następnego przydziału pracownika do starta, żeby skoczył w kolejce o wskazaną liczbę.
                                w_przod += przydzialyPracownikaAktywne.Count(p => p.StatusPrzydzialu == StatusPrzydzialu.Spauzowane);
                                w_przod += przydzialyPracownikaAktywne.Count(p => p.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania
                                                                                && p.NumerPorzadkowy < przydzial.NumerPorzadkowy);
                                w_przod += przydzialyPracownikaAktywne.Count(p => p.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo
                                                                                && p.NumerPorzadkowy < przydzial.NumerPorzadkowy);
                                w_przod += przydzialyPracownikaAktywne.Count(p => p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce
                                                                                && p.NumerPorzadkowy < przydzial.NumerPorzadkowy);
                                // The released-from-queue flag lets the assignment start even when
                                // too many are ahead.
                                if (w_przod < iloscPrzeskokowUPracownika || przydzial.FlagaUwonienia == FlagaUwonieniaPrzydzialu.UwolnionyZKolejki)
                                    przydzialDoWystartowania = true;
                            }
                        }
                        // Piece-rate assignments start only from their own queued or partly
                        // prepared statuses; a paused piece-rate status is not accepted here.
                        if (przydzial.Akordowy)
                        {
                            if (przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce
                                || przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo)
                                przydzialDoWystartowania = true;
                        }

                        // When no rule allowed the start, the else below nulls the slip and the
                        // method returns false at the end.
                        if (przydzialDoWystartowania)
                        {
                            if (!przydzial.Akordowy)
                            {
                                przydzial.StatusPrzydzialu = StatusPrzydzialu.W_tolku;
                                // The start date is set only while the assignment has no slips, so
                                // a resumed assignment keeps its first start date. A given data
                                // replaces the server time, for delayed entry.
                                if (przydzial.Bloczki.Count() == 0)
                                    if (data == null)
                                        przydzial.DataStartu = CzasSerwera();
                                    else
                                        przydzial.DataStartu = data.Value;
                                // The new slip opens and closes at the same moment;
                                // ZmianaDatyStartu is true only when a certifying user was passed
                                // in.
                                bloczek = new Bloczek(this, this.BazaMagazyn, this.BazaKadry)
                                {
                                    Id = 0
                                    , Data_Od = data == null ? this.CzasSerwera() : data.Value
                                    , Data_Do = data == null ? this.CzasSerwera() : data.Value
                                    , Pracownik = pracownik
                                    , Przydzial = przydzial
                                    , Status = StatusBloczka.Otwarty
                                    , BylEdytowany = false
                                    , Edytujacy = null
                                    , DataEdycji = this.CzasSerwera()
                                    , ZmianaDatyStartu = poswiadczajacy != null
                                    , Poswiadczajacy = poswiadczajacy
                                };
                                // Czy to 1szy bloczek
                                if (przydzial.Bloczki.Count() == 0)
                                    przydzial.StanMaszynyPrzyStarcie = stanowisko.StanMaszyny(this.CzasSerwera());

                                // The assignment is saved only after the slip saved, because &&
                                // stops early; a failure in either returns false with a null slip.
                                if (bloczek.Zapisz(this)
                                    && przydzial.ZapiszTylkoStatusDataStartuMaszyny(this))
                                {
                                    // The station's last machine state comes from the assignment's
                                    // norm, or an empty string when there is no norm. The result
                                    // of saving it is ignored, so it cannot turn a successful
                                    // start into false.
                                    stanowisko.OstatniStanMaszyny = przydzial.NormaProdukcji == null ? "" : przydzial.NormaProdukcji.StanMaszyny.Trim();
                                    stanowisko.OstatniStanMaszynyData = this.CzasSerwera();
                                    stanowisko.ZapiszTylkoStanMaszyn(null);
                                    return true;
                                }
                                else
                                {
                                    bloczek = null;
                                    return false;
                                }
                            }
                            else // Akord
                            {
                                // Unlike the normal path, no slip is created and the start date is
                                // always overwritten, together with the machine state at start.
                                przydzial.StatusPrzydzialu = StatusPrzydzialu.Akord_W_toku;
                                if (data == null)
                                    przydzial.DataStartu = this.CzasSerwera();
                                else
                                    przydzial.DataStartu = data.Value;
                                przydzial.StanMaszynyPrzyStarcie = stanowisko.StanMaszyny(CzasSerwera());

                                if (przydzial.ZapiszTylkoStatusDataStartuMaszyny(this))
                                {
                                    // On a successful piece-rate start the out slip is still null,
                                    // so callers cannot take a true result to mean a slip exists.
                                    bloczek = null;
                                    stanowisko.OstatniStanMaszyny = przydzial.NormaProdukcji == null ? "" : przydzial.NormaProdukcji.StanMaszyny.Trim();
                                    stanowisko.OstatniStanMaszynyData = this.CzasSerwera();
                                    stanowisko.ZapiszTylkoStanMaszyn(null);
                                    return true;
                                }
                                else
                                {
                                    bloczek = null;
                                    return false;
                                }
                            }
                        }
                        else
                            bloczek = null;
                    }
                    else
                        bloczek = null;
                }
                else
                    bloczek = null;
            }
            catch
            {
                bloczek = null;
            }
            // Every path that did not succeed ends here.
            return false;
        }

        /// <summary>
        /// With nowe_odrzuty null the production is saved with its rejects as they stand; otherwise
        /// the rejects are rebuilt before saving.
        /// </summary>
        public bool ZaakceptujProdukcje(Produkcja _produkcja, OdrzutProdukcji[] nowe_odrzuty)
        {
            try
            {
                if (nowe_odrzuty != null) //Gdy jest druga karta
                {
                    // Each reject except the two pallet issue kinds and the additional-product
                    // kind is deleted from the database one by one.
                    foreach (var odrzutUsun in _produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu != RodzajOdrzutu.RozchodPaletyZaplanowany
                                                                                        && o.RodzajOdrzutu != RodzajOdrzutu.RozchodPaletyPoMontazu
                                                                                        && o.RodzajOdrzutu != RodzajOdrzutu.WyrobDodatkowy))//Usuń odrzuty inne niż palety rozchodowe zaplanowane oraz wyroby dodatkowe
                    {
                        // The first failed delete stops the method with false; deletes already
                        // done stay done.
                        if (!OdrzutProdukcji.Usun(this, odrzutUsun.Id))
                            return false;
                    }


                    // Only the two pallet issue kinds are kept. Additional-product entries were
                    // not deleted above, but they are not carried into the new list either.
                    OdrzutProdukcji[] paletyRozchodowe =
                        _produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany
                                                                || o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyPoMontazu).ToArray(); //Zapamiętaj palety rozchodowe
                    // The list is rebuilt as kept pallet issues first, then the rejects from the
                    // screen.
                    _produkcja.OdrzutyProdukcji = new List<OdrzutProdukcji>();
                    _produkcja.OdrzutyProdukcji.AddRange(paletyRozchodowe); //Przywróć zapamiętane
                    _produkcja.OdrzutyProdukcji.AddRange(nowe_odrzuty); //Dopisz odrzuty z ekranu
                }

                // The result of saving the production is returned as the acceptance result.
                return _produkcja.Zapisz(this);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A foreman sees only stations that have a worker and hang directly under him. Example: a
        /// station with a worker and Ojciec_Id equal to idBrygadzisty is kept; a user station under
        /// him is not.
        /// </summary>
        public bool PobierzStanowiskaDlaBrygadzisty2(out Stanowisko[] stanowiska, int idBrygadzisty)
        {
            if (Stanowisko.Wczytaj_Wszystkie(out stanowiska, this, this.BazaMagazyn, this.BazaKadry, null))
            {
                stanowiska = stanowiska.Where(s => s.Pracownik != null && s.Ojciec_Id == idBrygadzisty).ToArray();
                return true;
            }

            // On a failed load the out array is reset to empty, so callers never get null.
            stanowiska = new Stanowisko[] { };
            return false;
        }

        public bool PobierzStanowiskaDlaKierownika2(out Stanowisko[] stanowiska, int idKierownika)
        {
            // Since && binds tighter than ||, the third alternative needs all of: a worker, a
            // parent, and a grandparent id equal to idKierownika.
            if (Stanowisko.Wczytaj_Wszystkie(out stanowiska, this, this.BazaMagazyn, this.BazaKadry, null))
            {
                // A manager sees his own workstation, user workstations directly under it, and
                // also worker workstations one level lower, under their foremen.
                stanowiska = stanowiska.Where(s => s.Id == idKierownika || (s.Użytkownik != null && s.Ojciec_Id == idKierownika) ||
                                s.Pracownik != null && s.Ojciec != null && s.Ojciec.Ojciec_Id == idKierownika)
                                .ToArray();
                return true;
            }

            // On a failed load the out array is reset to empty.
            stanowiska = new Stanowisko[] { };
            return false;
        }

        /// <summary>
        /// The chief gets every station with no filtering.
        /// </summary>
        public bool PobierzStanowiskaDlaSzefa2(out Stanowisko[] stanowiska)
        {
            if (Stanowisko.Wczytaj_Wszystkie(out stanowiska, this, this.BazaMagazyn, this.BazaKadry, null))
            {
                return true;
            }

            // On a failed load the out array is reset to empty.
            stanowiska = new Stanowisko[] { };
            return false;
        }
    }
}
