/*
 * Finalizes a production assignment: it records the given production against the assignment loaded
 * by id and marks the assignment finished. Piece-rate (akord) and ordinary assignments follow
 * separate but parallel branches, each accepting only certain starting statuses. When naRaty is
 * set and less was produced than assigned, a follow-up assignment is created for the remainder,
 * and surplus component stock is moved to it through a paired warehouse return and issue.
 * Afterwards the paired assignment and the order's completion or cancellation state are updated.
 * Any failure before the production is fully saved returns false; later failures are only written
 * to the service log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using adBazaProdukcja.Encje;
using adKontrolki;

using tordeTo.Encje;
using tordeTo;

namespace adBazaProdukcja
{
    public partial class BazaProdukcji
    {
        /// <summary>
        /// Returns true once the production is saved and linked to the assignment, even if the
        /// later remainder assignment or stock moves could not be saved. Returns false if the
        /// assignment cannot be loaded, already has a production, or is in a status this method
        /// does not accept. It also returns false if deactivating the notification or saving the
        /// production or assignment fails, or if any exception is thrown.
        /// </summary>
        public bool FinalizacjaPrzydzialuProdukcji(Produkcja _produkcja, int id_przydzialu, DateTime dataStaru, bool naRaty, int cechaMasowaId, bool masowaNeutralna, TrybObslugiWMS trybWMS)
        {
            // Any exception ends in the catch below with false; records already written by then,
            // such as the production, notification or WMS log, are not rolled back here.
            try
            {
                adBazaProdukcja.Encje.Przydział przyd_;
                // If loading fails, the outer else returns false before anything is written.
                if (adBazaProdukcja.Encje.Przydział.Wczytaj(out przyd_, this, BazaMagazyn, BazaKadry, id_przydzialu, false))
                {
                    Przydział przydNew = null;
                    // Kept before naRaty can overwrite przyd_.Ilosc with the produced amount. The
                    // remainder for the follow-up assignment is computed from this original value.
                    decimal iloscPoczatkowa = przyd_.Ilosc;
                    // Captured before the status is changed to Zakończone below, so the later rule
                    // for the follow-up assignment can see what the assignment looked like on
                    // entry.
                    StatusPrzydzialu statusPoczatkowy = przyd_.StatusPrzydzialu;

                    // An assignment already linked to a production is not finalized again; the
                    // matching else returns false.
                    if (przyd_.Produkcja == null)
                    {
                        // WMS fields are filled only in WP mode and only when the worker's station
                        // has an output WMS location. They are set before the first save of
                        // _produkcja, so they are written with it.
                        if (trybWMS == TrybObslugiWMS.WP && przyd_.StanowiskoPracownika.LokalizacjaWMSwyjscia != null)
                        {
                            _produkcja.WMS_DataStatusu = DateTime.Now;
                            // A fresh WMS record starts with its whole initial quantity still
                            // remaining.
                            _produkcja.WMS_IloscPozostala = _produkcja.WMS_IloscPoczatkowa;
                            _produkcja.WMS_LokalizacjaWMS = przyd_.StanowiskoPracownika.LokalizacjaWMSwyjscia;
                            // The warehouse is taken from the chosen location rather than passed
                            // in, so the two always agree.
                            _produkcja.WMS_Magazyn = _produkcja.WMS_LokalizacjaWMS.Magazyn1;

                            // The production gets the Masowy status when its product carries the
                            // feature whose id is cechaMasowaId, and Aktywny otherwise.
                            if(_produkcja.TowarGT.Cechy.Any(x => x.CechaTowaru_Id == cechaMasowaId))
                                _produkcja.WMS_Status = StatusWMS.Masowy;
                            else
                                _produkcja.WMS_Status = StatusWMS.Aktywny;

                            // This log is written before the status checks below. A call that
                            // later returns false for a wrong status has still set the WMS fields
                            // and written this entry.
                            new LogSerwisowy(this, BazaMagazyn, BazaKadry)
                            {
                                Id = 0,
                                Data = CzasSerwera(),
                                Nazwa = "FinalizacjaPrzydzialuProdukcji - OUT",
                                Opis = "OK Prz: " + przyd_.Id.ToString(),
                                Rodzaj = RodzajLoguSerwisowego.WMS,
                                Serwisant = null,
                                Status = StatusLoguSerwisowego.Brak
                            }.Zapisz(this);
                        }

                        // Ordinary assignments are handled here; piece-rate assignments go to the
                        // else branch, which repeats the same steps with akord statuses.
                        if (!przyd_.Akordowy)
                        {
                            // An ordinary assignment is finalized only from the Spauzowane status;
                            // any other status returns false further down.
                            if (przyd_.StatusPrzydzialu == StatusPrzydzialu.Spauzowane)
                            {
                                // The status is changed only on the loaded object here; the
                                // notification and production saves follow.
                                przyd_.StatusPrzydzialu = StatusPrzydzialu.Zakończone;

                                Powiadomienie[] pows;
                                // Notifications for this assignment id are loaded; pows may be
                                // null or empty, in which case nothing is deactivated.
                                adBazaProdukcja.Encje.Powiadomienie.Wczytaj_WgIdPrzydzialu(out pows, this, BazaMagazyn, BazaKadry, id_przydzialu);

                                if (pows != null && pows.Count() > 0)
                                {
                                    // Only the first notification returned is deactivated. If
                                    // saving it fails, the method returns false before the
                                    // production is saved.
                                    pows[0].Flaga = FlagaPowiadomienia.Zdeaktywowane;
                                    if (!pows[0].Zapisz(this)) return false;
                                }

                                // The first save gives _produkcja its Id, which the two-way link
                                // below needs; the production is saved a second time afterwards.
                                if (_produkcja.Zapisz(this))
                                {
                                    // The assignment and production are linked in both directions.
                                    // The second save of _produkcja then stores Przydzial_Id.
                                    przyd_.Produkcja = _produkcja;
                                    _produkcja.Przydzial_Id = przyd_.Id;

                                    przyd_.DataStartu = dataStaru;

                                    // In instalment mode, the assignment is cut down to what was
                                    // actually produced. For example, 100 assigned and 60 produced
                                    // leaves przyd_.Ilosc at 60, with the other 40 going to the
                                    // follow-up assignment below.
                                    if (naRaty)
                                        przyd_.Ilosc = _produkcja.Ilosc;

                                    // Both the second production save and the assignment save must
                                    // succeed. If either fails, the production record is deleted
                                    // and false is returned.
                                    if (_produkcja.Zapisz(this,false)
                                        && przyd_.ZapiszTylkoStatusProdukcjaDateStartuIlosc(this))
                                    {
                                        // This can only hold when naRaty is false, since naRaty
                                        // makes the two quantities equal. For example, 100
                                        // assigned and 120 produced triggers a status refresh of
                                        // the assignment.
                                        if (_produkcja.Ilosc > przyd_.Ilosc)
                                        {
                                            przyd_.AktualizujStatus(false, false, cechaMasowaId, masowaNeutralna);
                                        }
                                    }
                                    else
                                    {
                                        // The production saved above is removed so that no
                                        // production is left without a completed assignment.
                                        Produkcja.Usun(this, _produkcja.Id);
                                        return false;
                                    }
                                }
                                else
                                {
                                    // The first save failed; deletion is still attempted by the
                                    // production's Id.
                                    Produkcja.Usun(this, _produkcja.Id);
                                    return false;
                                }

                                // A follow-up assignment is needed only in instalment mode when
                                // something remains. For example, iloscPoczatkowa 100 minus 60
                                // produced gives 40; producing 100 or more creates none.
                                if (naRaty && iloscPoczatkowa - przyd_.Produkcja.Ilosc > 0)
                                {
                                    // By default the follow-up keeps the original's order number.
                                    // It is replaced when a number can be loaded for the same
                                    // worker station.
                                    int nowyNumer = przyd_.NumerPorzadkowy;
                                    int maxNumer;
                                    if (Przydział.Wczytaj_MinNumerWgStanowiskoPracownika(out maxNumer, this, BazaMagazyn, BazaKadry, przyd_.StanowiskoPracownika.Id))
                                    {
                                        // The follow-up gets one less than the loaded number; for
                                        // example, a loaded 5 gives 4.
                                        nowyNumer = maxNumer - 1;
                                    }

                                    // The follow-up copies the original's order line, norm,
                                    // station, flags and preparation settings, starts with empty
                                    // movements, measurements and blocks, and points back through
                                    // NadPrzydzial. Its status is DoPrzygotowania when the
                                    // preparation kind, taken from the norm or from the manual
                                    // setting when there is no norm, is NieWymaga. Otherwise it is
                                    // W_kolejce.
                                    przydNew = new Przydział(this, BazaMagazyn, BazaKadry)
                                    {
                                        Id = 0,
                                        Akordowy = przyd_.Akordowy,
                                        Anulowane = przyd_.Anulowane,
                                        AutoPauza = false,
                                        Bloczki = new System.Collections.Generic.List<Bloczek>(),
                                        Brygadzista = przyd_.Brygadzista,
                                        Czas_z_reki = przyd_.Czas_z_reki,
                                        DataStartu = CzasSerwera(),
                                        DodatkoweInfo = przyd_.DodatkoweInfo,
                                        FlagaUwonienia = przyd_.FlagaUwonienia,
                                        Ilosc = iloscPoczatkowa - przyd_.Produkcja.Ilosc,
                                        NormaProdukcji = przyd_.NormaProdukcji,
                                        NumerPorzadkowy = nowyNumer,
                                        PozycjaZlecenia = przyd_.PozycjaZlecenia,
                                        Produkcja = null,
                                        RodzajPrzygotowania_z_reki = przyd_.RodzajPrzygotowania_z_reki,
                                        RuchyMagazynowe = new System.Collections.Generic.List<RuchMagazynowy>(),
                                        StanowiskoPracownika = przyd_.StanowiskoPracownika,
                                        StatusPrzydzialu = ((przyd_.NormaProdukcji == null && przyd_.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.NieWymaga) ||
                                                (przyd_.NormaProdukcji != null && przyd_.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.NieWymaga))
                                                ? StatusPrzydzialu.DoPrzygotowania : StatusPrzydzialu.W_kolejce,
                                        WydanoJuzWszystkieElementy = false,
                                        FlagaWlasna = przyd_.FlagaWlasna,
                                        FlagaWlasnaUwaga = przyd_.FlagaWlasnaUwaga,
                                        NadPrzydzial = przyd_,
                                        TerminZP = przyd_.TerminZP,
                                        SzacowanaDataOd = null,
                                        SzacowanaDataDo = null,
                                        ModyfikatorSkladnikowPrzydzialu = przyd_.ModyfikatorSkladnikowPrzydzialu,
                                        Pomiary = new List<Pomiar>(),
                                        DataPrzydzielenia = System.DateTime.Now
                                    };

                                    // If the follow-up cannot be saved, error 002 is logged and no
                                    // stock is moved, but the method still returns true.
                                    if (przydNew.Zapisz(this))
                                    {
                                        // Stock can only be moved if the original assignment has
                                        // any movements; without them the follow-up is left
                                        // without issued components.
                                        if (przyd_.RuchyMagazynowe.Count > 0)
                                        {
                                            // The first existing movement serves only as the
                                            // source of the creator, who is also set as the
                                            // acceptor of both new movements.
                                            RuchMagazynowy ruchWzor = przyd_.RuchyMagazynowe[0];

                                            // ruchIn returns surplus components from the original
                                            // assignment back to the warehouse and is created
                                            // already accepted.
                                            RuchMagazynowy ruchIn = new RuchMagazynowy(this, BazaMagazyn, BazaKadry)
                                            {
                                                Id = 0,
                                                Buffor = null,
                                                Akceptowal = ruchWzor.Utowrzyl,
                                                DataAkceptacji = CzasSerwera(),
                                                DataUtworzenia = CzasSerwera(),
                                                Id_Dok_MM = 0,
                                                PozycjeRuchuMagazynowego = new List<PozycjaRuchuMagazynowego>(),
                                                Pracownik = _produkcja.Pracownik,
                                                Przydzial = przyd_,
                                                Rodzaj = RodzajRuchuMagazynowego.PrzyjęcieZProdukcji,
                                                Status = StatusRuchuMagazynowego.Zaakceptowane,
                                                Utowrzyl = ruchWzor.Utowrzyl,
                                                Uwagi = "(przesunięcie na inny przydział - " + przydNew.Wspolrzedne + ")",
                                                RuchyEtykietWMS = new List<RuchEtykietyWMS>()
                                            };

                                            // ruchOut issues the same quantities to the follow-up
                                            // assignment, so together the two movements shift
                                            // stock from the original assignment to the follow-up.
                                            RuchMagazynowy ruchOut = new RuchMagazynowy(this, BazaMagazyn, BazaKadry)
                                            {
                                                Id = 0,
                                                Buffor = null,
                                                Akceptowal = ruchWzor.Utowrzyl,
                                                DataAkceptacji = CzasSerwera(),
                                                DataUtworzenia = CzasSerwera(),
                                                Id_Dok_MM = 0,
                                                PozycjeRuchuMagazynowego = new List<PozycjaRuchuMagazynowego>(),
                                                Pracownik = _produkcja.Pracownik,
                                                Przydzial = przydNew,
                                                Rodzaj = RodzajRuchuMagazynowego.WydanieNaProdukcję,
                                                Status = StatusRuchuMagazynowego.Zaakceptowane,
                                                Utowrzyl = ruchWzor.Utowrzyl,
                                                Uwagi = "(przesunięcie z innego przydziału - " + przyd_.Wspolrzedne + ")",
                                                RuchyEtykietWMS = new List<RuchEtykietyWMS>()
                                            };

                                            // Components are resolved from the order line's
                                            // product, the norm and the buffer of the original
                                            // assignment.
                                            ISkladnikERP[] skladniki = BazaSubiektExt.Skladniki(przyd_.PozycjaZlecenia.TowarGT, przyd_.NormaProdukcji, przyd_.Buffor); //w tym metoda PozycjaZlecenia -> towarGT jest uzaleznioan od nadprzydzialu !
                                            // For each component, iloscS is what the finished part
                                            // needed. When the norm corrects only components, it
                                            // is the sum of raw-material and damaged-element
                                            // rejects. Otherwise it is the quantity (already cut
                                            // to the produced amount when naRaty) times the
                                            // component per kit, divided by the kit's unit factor,
                                            // times the component's unit factor, plus damaged
                                            // rejects. iloscO sums accepted normal and excess
                                            // issues, and iloscZ sums accepted returns.
                                            foreach (ISkladnikERP skl in skladniki)
                                            {
                                                //skorygowana
                                                decimal iloscS = (przyd_.NormaProdukcji != null && (przyd_.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || przyd_.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
                                                    ? _produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                                    + _produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                                    : przyd_.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm
                                                    + _produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc);

                                                //poprzednio pobrana
                                                decimal iloscO = przyd_.RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję) && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);

                                                //zwroty
                                                decimal iloscZ = przyd_.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);

                                                // Only a net issue larger than the need is moved.
                                                // For example, 60 produced at 2 per kit with factors
                                                // 1 gives 120, plus 3 damaged makes 123. With 200
                                                // issued and 10 returned the net issue is 190, so 67
                                                // is moved; with a net issue of 123 or less nothing
                                                // is moved.
                                                if(iloscS < (iloscO - iloscZ))
                                                {
                                                        // The same surplus is written into both movements so
                                                        // the return and the re-issue balance.
                                                        ruchIn.PozycjeRuchuMagazynowego.Add(new PozycjaRuchuMagazynowego(this, BazaMagazyn, BazaKadry)
                                                        {
                                                            Id = 0,
                                                            Buffor = null,
                                                            Id_tw = skl.SkladnikKompletu_Id,
                                                            Ilosc = iloscO - iloscZ - iloscS,
                                                            RuchMagazynowy = ruchIn,
                                                            Id_twZamiennik = null
                                                        });

                                                        ruchOut.PozycjeRuchuMagazynowego.Add(new PozycjaRuchuMagazynowego(this, BazaMagazyn, BazaKadry)
                                                        {
                                                            Id = 0,
                                                            Buffor = null,
                                                            Id_tw = skl.SkladnikKompletu_Id,
                                                            Ilosc = iloscO - iloscZ - iloscS,
                                                            RuchMagazynowy = ruchOut,
                                                            Id_twZamiennik = null
                                                        });
                                                }

                                            }

                                            // The movements are saved only if at least one
                                            // component had a surplus; otherwise neither is
                                            // written.
                                            if (ruchIn.PozycjeRuchuMagazynowego.Count > 0)
                                            {
                                                // ruchOut is saved only after ruchIn succeeds. If
                                                // either fails, error 001 is logged and the
                                                // follow-up's status is not refreshed.
                                                if (ruchIn.Zapisz(this) && ruchOut.Zapisz(this))
                                                {
                                                    // The follow-up's status is recalculated now that it
                                                    // has issued components.
                                                    przydNew.AktualizujStatus(true, false, cechaMasowaId, masowaNeutralna);

                                                    //wpis 149 20130214
                                                    if ((przydNew.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania)
                                                        && (statusPoczatkowy == StatusPrzydzialu.Spauzowane || statusPoczatkowy == StatusPrzydzialu.PrzygotowaneCzesciowo))
                                                    {
                                                        // In this branch statusPoczatkowy is always
                                                        // Spauzowane, so a follow-up that came out as
                                                        // DoPrzygotowania is always raised to
                                                        // PrzygotowaneCzesciowo. Only its status is then
                                                        // saved.
                                                        przydNew.StatusPrzydzialu = StatusPrzydzialu.PrzygotowaneCzesciowo;
                                                        przydNew.ZapiszTylkoStatus(this);
                                                    }

                                                }
                                                else
                                                {
                                                    // The movement failure is logged with the assignment
                                                    // id, marked to be sent, and the method goes on to
                                                    // return true.
                                                    new LogSerwisowy(this, BazaMagazyn, BazaKadry)
                                                    {
                                                        Id = 0,
                                                        Data = CzasSerwera(),
                                                        Nazwa = "FinalizacjaPrzydzialuProdukcji",
                                                        Opis = "error 001 " + (id_przydzialu).ToString(),
                                                        Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                                        Serwisant = null,
                                                        Status = StatusLoguSerwisowego.DoWyslania
                                                    }.Zapisz(this);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The follow-up assignment could not be saved; the failure
                                        // is logged and processing continues.
                                        new LogSerwisowy(this, BazaMagazyn, BazaKadry)
                                        {
                                            Id = 0,
                                            Data = CzasSerwera(),
                                            Nazwa = "FinalizacjaPrzydzialuProdukcji",
                                            Opis = "error 002 " + (id_przydzialu).ToString(),
                                            Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                            Serwisant = null,
                                            Status = StatusLoguSerwisowego.DoWyslania
                                        }.Zapisz(this);
                                    }
                                }

                                // The paired assignment is handled with the same inputs. przydNew
                                // is null there when no follow-up was created, and is the unsaved
                                // object if its save failed.
                                if (przyd_.Sparowany != null)
                                    ObsluzSparowanie(naRaty, przyd_, przyd_.Sparowany, przydNew, _produkcja, iloscPoczatkowa, cechaMasowaId, masowaNeutralna);

                                // An order being withdrawn is checked for full cancellation, and
                                // an active order for full completion, using the order of the
                                // finalized line.
                                if (przyd_.PozycjaZlecenia.Zlecenie.StatusZlecenia == StatusZlecenia.Wycofywane)
                                    CzyZamowienieAnulowaneCalkowicie(przyd_.PozycjaZlecenia.Zlecenie_Id);

                                if (przyd_.PozycjaZlecenia.Zlecenie.StatusZlecenia == StatusZlecenia.Aktywne)
                                    CzyZamowienieZrealizowaneCalkowicie(przyd_.PozycjaZlecenia.Zlecenie_Id);

                                // Reached whenever the production was saved and linked, regardless
                                // of the logged errors above.
                                return true;
                            }
                            else
                            {
                                // An ordinary assignment in any status other than Spauzowane is
                                // left untouched apart from the WMS step above.
                                return false;
                            }
                        }
                        else
                        {

                            // A piece-rate assignment is finalized from the in-progress, queued or
                            // partially prepared status; any other status returns false below.
                            if (przyd_.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku
                                || przyd_.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce
                                || przyd_.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo)
                            {
                                // When the assignment was never started, the machine state is
                                // recorded now, as if it had just started.
                                if (przyd_.StatusPrzydzialu != StatusPrzydzialu.Akord_W_toku)
                                {
                                    // The station's machine state at server time is stored as the
                                    // assignment's state at start and saved on its own.
                                    przyd_.StanMaszynyPrzyStarcie = przyd_.StanowiskoPracownika.StanMaszyny(CzasSerwera());
                                    przyd_.ZapiszTylkoStanMaszyny(this);

                                    // The station's last machine state becomes the norm's trimmed
                                    // machine state, or an empty string when there is no norm.
                                    przyd_.StanowiskoPracownika.OstatniStanMaszyny = przyd_.NormaProdukcji == null ? "" : przyd_.NormaProdukcji.StanMaszyny.Trim();
                                    przyd_.StanowiskoPracownika.OstatniStanMaszynyData = CzasSerwera();
                                    // Only the machine-state fields of the station are saved, with
                                    // a null argument rather than this database object.
                                    przyd_.StanowiskoPracownika.ZapiszTylkoStanMaszyn(null);
                                }                     
                                
                                // From here the steps match the ordinary branch; the status is set
                                // only on the loaded object until the saves below.
                                przyd_.StatusPrzydzialu = StatusPrzydzialu.Zakończone;

                                Powiadomienie[] pows;
                                adBazaProdukcja.Encje.Powiadomienie.Wczytaj_WgIdPrzydzialu(out pows, this, BazaMagazyn, BazaKadry, id_przydzialu);

                                if (pows != null && pows.Count() > 0)
                                {
                                    pows[0].Flaga = FlagaPowiadomienia.Zdeaktywowane;
                                    // If deactivating the first notification cannot be saved,
                                    // false is returned before the production is written.
                                    if (!pows[0].Zapisz(this)) return false;
                                }

                                // The first save gives _produkcja its Id for the two-way link; a
                                // second save follows.
                                if (_produkcja.Zapisz(this))
                                {
                                    przyd_.Produkcja = _produkcja;
                                    _produkcja.Przydzial_Id = przyd_.Id;

                                    przyd_.DataStartu = dataStaru;

                                    // In instalment mode the assignment shrinks to the produced
                                    // amount, as in the ordinary branch.
                                    if (naRaty)
                                        przyd_.Ilosc = _produkcja.Ilosc;

                                    // Both saves must succeed, otherwise the production is deleted
                                    // and false is returned.
                                    if (_produkcja.Zapisz(this,false)
                                        && przyd_.ZapiszTylkoStatusProdukcjaDateStartuIlosc(this))
                                    {
                                        // Overproduction beyond the assignment, possible only
                                        // without naRaty, refreshes the assignment's status.
                                        if (_produkcja.Ilosc > przyd_.Ilosc)
                                        {
                                            przyd_.AktualizujStatus(false, false, cechaMasowaId, masowaNeutralna);
                                        }
                                    }
                                    else
                                    {
                                        Produkcja.Usun(this, _produkcja.Id);
                                        return false;
                                    }
                                }
                                else
                                {
                                    Produkcja.Usun(this, _produkcja.Id);
                                    return false;
                                }

                                // A remainder assignment is created only in instalment mode when
                                // iloscPoczatkowa exceeds what was produced.
                                if (naRaty && iloscPoczatkowa - przyd_.Produkcja.Ilosc > 0)
                                {
                                    int nowyNumer = przyd_.NumerPorzadkowy;
                                    int maxNumer;
                                    // As in the ordinary branch, a loaded number for the station
                                    // gives the follow-up that number minus one.
                                    if (Przydział.Wczytaj_MinNumerWgStanowiskoPracownika(out maxNumer, this, BazaMagazyn, BazaKadry, przyd_.StanowiskoPracownika.Id))
                                    {
                                        nowyNumer = maxNumer - 1;
                                    }

                                    // The follow-up is a copy set up as in the ordinary branch but
                                    // with akord statuses: Akord_DoPrzygotowania when the
                                    // preparation kind is NieWymaga, and Akord_W_kolejce
                                    // otherwise.
                                    przydNew = new Przydział(this, BazaMagazyn, BazaKadry)
                                    {
                                        Id = 0,
                                        Akordowy = przyd_.Akordowy,
                                        Anulowane = przyd_.Anulowane,
                                        AutoPauza = false,
                                        Bloczki = new System.Collections.Generic.List<Bloczek>(),
                                        Brygadzista = przyd_.Brygadzista,
                                        Czas_z_reki = przyd_.Czas_z_reki,
                                        DataStartu = CzasSerwera(),
                                        DodatkoweInfo = przyd_.DodatkoweInfo,
                                        FlagaUwonienia = przyd_.FlagaUwonienia,
                                        Ilosc = iloscPoczatkowa - przyd_.Produkcja.Ilosc,
                                        NormaProdukcji = przyd_.NormaProdukcji,
                                        NumerPorzadkowy = nowyNumer,
                                        PozycjaZlecenia = przyd_.PozycjaZlecenia,
                                        Produkcja = null,
                                        RodzajPrzygotowania_z_reki = przyd_.RodzajPrzygotowania_z_reki,
                                        RuchyMagazynowe = new System.Collections.Generic.List<RuchMagazynowy>(),
                                        StanowiskoPracownika = przyd_.StanowiskoPracownika,
                                        StatusPrzydzialu = ((przyd_.NormaProdukcji == null && przyd_.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.NieWymaga) ||
                                                            (przyd_.NormaProdukcji != null && przyd_.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.NieWymaga))
                                                            ? StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.Akord_W_kolejce,
                                        WydanoJuzWszystkieElementy = false,
                                        FlagaWlasna = przyd_.FlagaWlasna,
                                        FlagaWlasnaUwaga = przyd_.FlagaWlasnaUwaga,
                                        NadPrzydzial = przyd_,
                                        TerminZP = przyd_.TerminZP,
                                        SzacowanaDataOd = null,
                                        SzacowanaDataDo = null,
                                        ModyfikatorSkladnikowPrzydzialu = przyd_.ModyfikatorSkladnikowPrzydzialu,
                                        Pomiary = new List<Pomiar>(),
                                        DataPrzydzielenia = System.DateTime.Now
                                    };

                                    // A failed save of the follow-up logs error 004 and skips the
                                    // stock move.
                                    if (przydNew.Zapisz(this))
                                    {
                                        if (przyd_.RuchyMagazynowe.Count > 0)
                                        {
                                            // The first movement supplies only the creator and
                                            // acceptor for both new movements.
                                            RuchMagazynowy ruchWzor = przyd_.RuchyMagazynowe[0];

                                            RuchMagazynowy ruchIn = new RuchMagazynowy(this, BazaMagazyn, BazaKadry)
                                            {
                                                Id = 0,
                                                Buffor = null,
                                                Akceptowal = ruchWzor.Utowrzyl,
                                                DataAkceptacji = CzasSerwera(),
                                                DataUtworzenia = CzasSerwera(),
                                                Id_Dok_MM = 0,
                                                PozycjeRuchuMagazynowego = new List<PozycjaRuchuMagazynowego>(),
                                                Pracownik = _produkcja.Pracownik,
                                                Przydzial = przyd_,
                                                Rodzaj = RodzajRuchuMagazynowego.PrzyjęcieZProdukcji,
                                                Status = StatusRuchuMagazynowego.Zaakceptowane,
                                                Utowrzyl = ruchWzor.Utowrzyl,
                                                Uwagi = "(przesunięcie na inny przydział - " + przydNew.Wspolrzedne + ")",
                                                RuchyEtykietWMS = new List<RuchEtykietyWMS>()
                                            };

                                            RuchMagazynowy ruchOut = new RuchMagazynowy(this, BazaMagazyn, BazaKadry)
                                            {
                                                Id = 0,
                                                Buffor = null,
                                                Akceptowal = ruchWzor.Utowrzyl,
                                                DataAkceptacji = CzasSerwera(),
                                                DataUtworzenia = CzasSerwera(),
                                                Id_Dok_MM = 0,
                                                PozycjeRuchuMagazynowego = new List<PozycjaRuchuMagazynowego>(),
                                                Pracownik = _produkcja.Pracownik,
                                                Przydzial = przydNew,
                                                Rodzaj = RodzajRuchuMagazynowego.WydanieNaProdukcję,
                                                Status = StatusRuchuMagazynowego.Zaakceptowane,
                                                Utowrzyl = ruchWzor.Utowrzyl,
                                                Uwagi = "(przesunięcie z innego przydziału - " + przyd_.Wspolrzedne + ")",
                                                RuchyEtykietWMS = new List<RuchEtykietyWMS>()
                                            };

                                            // Components are resolved exactly as in the ordinary
                                            // branch, and per-component needs, issues and returns
                                            // are computed the same way.
                                            ISkladnikERP[] skladniki = BazaSubiektExt.Skladniki(przyd_.PozycjaZlecenia.TowarGT, przyd_.NormaProdukcji, przyd_.Buffor); //w tym metoda PozycjaZlecenia -> towarGT jest uzaleznioan od nadprzydzialu !
                                            foreach (ISkladnikERP skl in skladniki)
                                            {
                                                //skorygowana
                                                decimal iloscS = (przyd_.NormaProdukcji != null && (przyd_.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || przyd_.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
                                                    ? _produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                                    + _produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc)
                                                    : przyd_.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm
                                                    + _produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc);

                                                //poprzednio pobrana
                                                decimal iloscO = przyd_.RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję) && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);

                                                //zwroty
                                                decimal iloscZ = przyd_.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);

                                                // Only a net issue above the need is shifted. For
                                                // example, a need of 50 against 70 issued and 5
                                                // returned moves 15.
                                                if (iloscS < (iloscO - iloscZ))
                                                {
                                                    ruchIn.PozycjeRuchuMagazynowego.Add(new PozycjaRuchuMagazynowego(this, BazaMagazyn, BazaKadry)
                                                    {
                                                        Id = 0,
                                                        Buffor = null,
                                                        Id_tw = skl.SkladnikKompletu_Id,
                                                        Ilosc = iloscO - iloscZ - iloscS,
                                                        RuchMagazynowy = ruchIn,
                                                        Id_twZamiennik = null
                                                    });

                                                    ruchOut.PozycjeRuchuMagazynowego.Add(new PozycjaRuchuMagazynowego(this, BazaMagazyn, BazaKadry)
                                                    {
                                                        Id = 0,
                                                        Buffor = null,
                                                        Id_tw = skl.SkladnikKompletu_Id,
                                                        Ilosc = iloscO - iloscZ - iloscS,
                                                        RuchMagazynowy = ruchOut,
                                                        Id_twZamiennik = null
                                                    });
                                                }

                                            }

                                            // Nothing is saved when no component had a surplus.
                                            if (ruchIn.PozycjeRuchuMagazynowego.Count > 0)
                                            {
                                                // ruchOut is attempted only after ruchIn saved; a
                                                // failure logs error 003.
                                                if (ruchIn.Zapisz(this) && ruchOut.Zapisz(this))
                                                {
                                                    przydNew.AktualizujStatus(true, false, cechaMasowaId, masowaNeutralna);

                                                    //wpis 149 20130214
                                                    if ((przydNew.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania)
                                                        && (statusPoczatkowy == StatusPrzydzialu.Akord_W_kolejce || statusPoczatkowy == StatusPrzydzialu.Akord_W_toku || statusPoczatkowy == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo))
                                                    {
                                                        // statusPoczatkowy here is always one of the three
                                                        // accepted akord statuses, so any follow-up that
                                                        // came out as Akord_DoPrzygotowania is raised to
                                                        // Akord_PrzygotowaneCzesciowo.
                                                        przydNew.StatusPrzydzialu = StatusPrzydzialu.Akord_PrzygotowaneCzesciowo;
                                                        przydNew.ZapiszTylkoStatus(this);
                                                    }

                                                }
                                                else
                                                {
                                                    // The movement failure is logged and the method
                                                    // still ends with true.
                                                    new LogSerwisowy(this, BazaMagazyn, BazaKadry)
                                                    {
                                                        Id = 0,
                                                        Data = CzasSerwera(),
                                                        Nazwa = "FinalizacjaPrzydzialuProdukcji",
                                                        Opis = "error 003 " + (id_przydzialu).ToString(),
                                                        Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                                        Serwisant = null,
                                                        Status = StatusLoguSerwisowego.DoWyslania
                                                    }.Zapisz(this);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        new LogSerwisowy(this, BazaMagazyn, BazaKadry)
                                        {
                                            Id = 0,
                                            Data = CzasSerwera(),
                                            Nazwa = "FinalizacjaPrzydzialuProdukcji",
                                            Opis = "error 004 " + (id_przydzialu).ToString(),
                                            Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                            Serwisant = null,
                                            Status = StatusLoguSerwisowego.DoWyslania
                                        }.Zapisz(this);
                                    }
                                }

                                // The paired assignment is processed with the same values;
                                // przydNew is null when no follow-up was made.
                                if (przyd_.Sparowany != null)
                                    ObsluzSparowanie(naRaty, przyd_, przyd_.Sparowany, przydNew, _produkcja, iloscPoczatkowa, cechaMasowaId, masowaNeutralna);

                                // The order is checked for full cancellation when withdrawn, or
                                // for full completion when active.
                                if (przyd_.PozycjaZlecenia.Zlecenie.StatusZlecenia == StatusZlecenia.Wycofywane)
                                    CzyZamowienieAnulowaneCalkowicie(przyd_.PozycjaZlecenia.Zlecenie_Id);

                                if (przyd_.PozycjaZlecenia.Zlecenie.StatusZlecenia == StatusZlecenia.Aktywne)
                                    CzyZamowienieZrealizowaneCalkowicie(przyd_.PozycjaZlecenia.Zlecenie_Id);

                                // True as soon as the production is saved and linked, even if the
                                // follow-up steps failed and were logged.
                                return true;
                            }
                            else
                            {
                                // Piece-rate assignments in any other status are not finalized.
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // An assignment that already has a production is rejected.
                        return false;
                    }
                }
                else
                {
                    // The assignment with this id could not be loaded.
                    return false;
                }
            }
            catch
            {
                // Every exception is swallowed and reported only as false.
                return false;
            }
        }
    }
}
