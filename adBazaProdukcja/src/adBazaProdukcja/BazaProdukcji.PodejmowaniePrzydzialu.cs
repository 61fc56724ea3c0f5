/*
 * Moves production assignments between workstations and lists the active notifications that still
 * matter. PodejmijPrzydzialProdukcji loads an assignment and holds a Blokada on it for the whole
 * operation. It then either reassigns the whole record to the target workstation or splits the
 * requested quantity off into a new record. When it splits, components already issued are carried
 * over with a pair of accepted warehouse movements. Every exit after the lock is taken releases
 * it, the catch path included. The notification readers load by workstation or by employee, then
 * apply the same filter and ordering in memory.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using adBazaProdukcja.Encje;
using tordeTo;
using System.Data;

namespace adBazaProdukcja
{
    public partial class BazaProdukcji
    {
        /// <summary>
        /// Returns true with podjety set to the record now on the target workstation: the moved
        /// source, or the new split-off record. Returns false with podjety null on any failed step
        /// or exception. cechaMasowaId and masowaNeutralna are only passed on to AktualizujStatus
        /// of a split-off record.
        /// </summary>
        public bool PodejmijPrzydzialProdukcji(out Przydział podjety, Stanowisko stanowisko, int id_przydzialu, decimal iloscPodejmowana, bool naPoczatek, bool uwolniony, int cechaMasowaId, bool masowaNeutralna)
        {
            // Records whether this call holds the lock, so the catch block releases it only when
            // it was actually taken.
            bool blokadaZalozona = false;
            try
            {
                // A zero or negative quantity returns false before anything is read or locked.
                if (iloscPodejmowana > 0M)
                {
                    Przydział przydział;
                    // If the assignment can't be loaded, the method returns false before any lock
                    // is attempted.
                    if(Przydział.Wczytaj(out przydział, this, this.BazaMagazyn, this.BazaKadry, id_przydzialu, false))
                    {
                        bool zalozonoBlokade; Blokada blokada;
                        // If the lock can't be taken, the method returns false without calling
                        // ZdejmijBlokade, since no lock is held.
                        if (Blokada.ZalozBlokade(out zalozonoBlokade, out blokada, this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Przydzial, przydział.Id))
                        {
                            // From here on, each exit releases the lock by id_przydzialu, the id
                            // of the record just locked.
                            blokadaZalozona = true;

                            // Only assignments whose current position has the Brygadzista role can
                            // be taken, and only in one of the six listed statuses: to prepare,
                            // queued or partially prepared, each in plain and Akord form. Any
                            // other record releases the lock and returns false.
                            if (
                                przydział.StanowiskoPracownika.Rola == Rola.Brygadzista && (
                                przydział.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania ||
                                przydział.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania ||
                                przydział.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce ||
                                przydział.StatusPrzydzialu == StatusPrzydzialu.W_kolejce ||
                                przydział.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo ||
                                przydział.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo
                                ))
                            {
                                // A quantity equal to or above the assignment's own moves the
                                // whole record. For example, Ilosc 5 with 7 requested moves the
                                // record, and it keeps Ilosc 5.
                                if (iloscPodejmowana >= przydział.Ilosc)//renumeracja przydzialu i zapis, ustawic nowa zajetosc stanowiska, sprawdzic podstawowe statusy
                                {
                                    // nr1 receives the highest and nr0 the lowest order number on
                                    // the target workstation; only the one matching naPoczatek is
                                    // read.
                                    int nr=-1, nr1=-1, nr0=-1;

                                    // A failed read of the number releases the lock and returns
                                    // false before the record is changed.
                                    if (!naPoczatek)
                                        if (!Przydział.Wczytaj_MaxNumerWgStanowiskoPracownika(out nr1, this, BazaMagazyn, BazaKadry, stanowisko.Id))
                                        {
                                            podjety = null;
                                            Blokada.ZdejmijBlokade(this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Przydzial, id_przydzialu);
                                            return false;
                                        }

                                    if (naPoczatek)
                                        if (!Przydział.Wczytaj_MinNumerWgStanowiskoPracownika(out nr0, this, BazaMagazyn, BazaKadry, stanowisko.Id))
                                        {
                                            podjety = null;
                                            Blokada.ZdejmijBlokade(this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Przydzial, id_przydzialu);
                                            return false;
                                        }

                                    // Appending goes after the current maximum: a maximum of 7
                                    // gives 8, and a maximum of zero or below gives 1.
                                    if (!naPoczatek)
                                    {
                                        if (nr1 > 0)
                                            nr = nr1 + 1;
                                        else
                                            nr = 1;
                                    }


                                    // Prepending goes one below the current minimum: a minimum of
                                    // 3 gives 2 and a minimum of 1 gives 0, so numbers can fall to
                                    // zero and below.
                                    if (naPoczatek)
                                    {
                                        nr = nr0 - 1;
                                    }

                                    // The record is reassigned in memory first; nothing is written
                                    // until Zapisz.
                                    przydział.StanowiskoPracownika = stanowisko;
                                    przydział.NumerPorzadkowy = nr;

                                    // TylkoAkordowe forces piecework and TylkoKolejkowe rules it
                                    // out; any other mode keeps the assignment's own Akordowy
                                    // value.
                                    bool akordowy=
                                        stanowisko.TrybZadan == TrybZadan.TylkoAkordowe ||
                                        (stanowisko.TrybZadan != TrybZadan.TylkoKolejkowe && przydział.Akordowy);
                                    
                                    przydział.Akordowy = akordowy;

                                    // The stage is kept and only the Akord or plain variant is
                                    // switched to match akordowy. The two queued statuses fall
                                    // through to the last branch.
                                    if (przydział.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo || przydział.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo)
                                        przydział.StatusPrzydzialu = akordowy ? StatusPrzydzialu.Akord_PrzygotowaneCzesciowo : StatusPrzydzialu.PrzygotowaneCzesciowo;
                                    else
                                        if (przydział.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania || przydział.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania)
                                        przydział.StatusPrzydzialu = akordowy ? StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.DoPrzygotowania;
                                    else
                                        przydział.StatusPrzydzialu = akordowy ? StatusPrzydzialu.Akord_W_kolejce : StatusPrzydzialu.W_kolejce;

                                    // Without uwolniony, the existing release flag is left
                                    // unchanged.
                                    if (uwolniony == true)
                                        przydział.FlagaUwonienia = FlagaUwonieniaPrzydzialu.UwolnionyZKolejki;

                                    // If the full save fails, the lock is released and false
                                    // returned, but the in-memory przydział keeps its changed
                                    // fields.
                                    if (!przydział.Zapisz(this))
                                    {
                                        podjety = null;
                                        Blokada.ZdejmijBlokade(this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Przydzial, id_przydzialu);
                                        return false;
                                    }


                                    podjety = przydział;

                                    Blokada.ZdejmijBlokade(this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Przydzial, id_przydzialu);
                                    return true;
                                }
                                else
                                {
                                    // Split path: the requested quantity becomes a new record on
                                    // the target workstation. The source keeps the rest and stays
                                    // on its own workstation and number. The new number is chosen
                                    // by the same max-plus-one or min-minus-one rule as a whole
                                    // move.
                                    int nrNowy = -1, nr1 = -1, nr0 = -1;
                                    if (!naPoczatek)
                                        if (!Przydział.Wczytaj_MaxNumerWgStanowiskoPracownika(out nr1, this, BazaMagazyn, BazaKadry, stanowisko.Id))
                                        {
                                            podjety = null;
                                            Blokada.ZdejmijBlokade(this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Przydzial, id_przydzialu);
                                            return false;
                                        }

                                    if (naPoczatek)
                                        if (!Przydział.Wczytaj_MinNumerWgStanowiskoPracownika(out nr0, this, BazaMagazyn, BazaKadry, stanowisko.Id))
                                        {
                                            podjety = null;
                                            Blokada.ZdejmijBlokade(this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Przydzial, id_przydzialu);
                                            return false;
                                        }

                                    if (!naPoczatek)
                                    {
                                        if (nr1 > 0)
                                            nrNowy = nr1 + 1;
                                        else
                                            nrNowy = 1;
                                    }


                                    if (naPoczatek)
                                    {
                                        nrNowy = nr0 - 1;
                                    }

                                    // Same piecework rule as the whole-move branch, applied to the
                                    // new record.
                                    bool akordowy =
                                        stanowisko.TrybZadan == TrybZadan.TylkoAkordowe ||
                                        (stanowisko.TrybZadan != TrybZadan.TylkoKolejkowe && przydział.Akordowy);
                                    // The new record copies the source's order position, norm,
                                    // foreman, hall, flags and notes. It starts with id 0, no
                                    // blocks, movements or measurements, and a DataPrzydzielenia
                                    // from the local clock rather than CzasSerwera. Its status
                                    // follows the preparation need: the norm's
                                    // RodzajPrzygotowania, or the manual one when there is no
                                    // norm. NieWymaga gives a queued status and anything else a
                                    // to-prepare status, each in the variant chosen by akordowy.
                                    Przydział nowy = new Przydział(this, BazaMagazyn, BazaKadry)
                                    {
                                        Anulowane = false,
                                        AutoPauza = false,
                                        Bloczki = new List<Bloczek>(),
                                        Brygadzista = przydział.Brygadzista,
                                        Czas_z_reki = przydział.Czas_z_reki,
                                        DataStartu = przydział.DataStartu,
                                        DodatkoweInfo = przydział.DodatkoweInfo,
                                        FlagaUwonienia = uwolniony ? FlagaUwonieniaPrzydzialu.UwolnionyZKolejki : przydział.FlagaUwonienia,
                                        FlagaWlasna = przydział.FlagaWlasna,
                                        FlagaWlasnaUwaga = przydział.FlagaWlasnaUwaga,
                                        Hala = przydział.Hala,
                                        Id = 0,
                                        Ilosc = iloscPodejmowana,
                                        NormaProdukcji = przydział.NormaProdukcji,
                                        NumerPorzadkowy = nrNowy,
                                        NumerWkolejce = 0,
                                        PozycjaZlecenia = przydział.PozycjaZlecenia,
                                        Produkcja = null,
                                        RodzajPrzygotowania_z_reki = przydział.RodzajPrzygotowania_z_reki,
                                        RuchyMagazynowe = new List<RuchMagazynowy>(),
                                        StanowiskoPracownika = stanowisko,
                                        StatusPrzydzialu =
                                            (przydział.NormaProdukcji != null && przydział.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.NieWymaga) ||
                                            (przydział.NormaProdukcji == null && przydział.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.NieWymaga)
                                                ? (akordowy ? StatusPrzydzialu.Akord_W_kolejce : StatusPrzydzialu.W_kolejce)
                                                : (akordowy ? StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.DoPrzygotowania),
                                        Akordowy = akordowy,

                                        WydanoJuzWszystkieElementy = przydział.WydanoJuzWszystkieElementy,
                                        NadPrzydzial = przydział.NadPrzydzial,
                                        TerminZP = przydział.TerminZP,

                                        SzacowanaDataOd = null,
                                        SzacowanaDataDo = null,

                                        ModyfikatorSkladnikowPrzydzialu = przydział.ModyfikatorSkladnikowPrzydzialu,
                                        Pomiary = new List<Pomiar>(),
                                        DataPrzydzielenia = DateTime.Now
                                    };
                                    // The source keeps the remainder: Ilosc 10 with 4 taken leaves
                                    // 6 here, and nowy gets 4.
                                    przydział.Ilosc = przydział.Ilosc - iloscPodejmowana;

                                    // The reduced source is saved before the new record; if the
                                    // new record fails to save, the source quantity is restored.
                                    if (!przydział.ZapiszTylkoIloscStanowiskoFlagaUwolnieniaUwagiNumerPorzadkowyFlagaWlasna(this))
                                    {
                                        // If the reduced source can't be saved, nothing new has
                                        // been written yet, so only the lock is released.
                                        podjety = null;
                                        Blokada.ZdejmijBlokade(this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Przydzial, id_przydzialu);
                                        return false;
                                    }
                                    // If the new record fails to save, the quantity is added back
                                    // in memory and written again with the same narrow save, and
                                    // then false is returned.
                                    if (!nowy.Zapisz(this, true))
                                    {
                                        przydział.Ilosc = przydział.Ilosc + iloscPodejmowana;
                                        przydział.ZapiszTylkoIloscStanowiskoFlagaUwolnieniaUwagiNumerPorzadkowyFlagaWlasna(this);
                                        podjety = null;
                                        Blokada.ZdejmijBlokade(this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Przydzial, id_przydzialu);
                                        return false;
                                    }


                                    // Components are carried over only when the source has
                                    // warehouse movements. Otherwise the new record starts with
                                    // none and is returned as built. The first movement's creator
                                    // becomes the creator and acceptor of both new movements.
                                    if (przydział.RuchyMagazynowe.Any())
                                    {
                                        RuchMagazynowy rm = przydział.RuchyMagazynowe[0];
                                        // rmWydanie is attached to the source with kind
                                        // PrzyjęcieZProdukcji, and rmPrzyjęcie to the new record
                                        // with kind WydanieNaProdukcję. Both are created already
                                        // accepted, and each one's notes name the other record's
                                        // Wspolrzedne.
                                        RuchMagazynowy rmWydanie = new RuchMagazynowy(this, BazaMagazyn, BazaKadry)
                                        {
                                            Akceptowal = rm.Utowrzyl,
                                            Buffor = null,
                                            DataAkceptacji = CzasSerwera(),
                                            DataUtworzenia = CzasSerwera(),
                                            Id = 0,
                                            Id_Dok_MM = 0,
                                            PozycjeRuchuMagazynowego = new List<PozycjaRuchuMagazynowego>(),
                                            Pracownik = null,
                                            Przydzial = przydział,
                                            Rodzaj = RodzajRuchuMagazynowego.PrzyjęcieZProdukcji,
                                            Status = StatusRuchuMagazynowego.Zaakceptowane,
                                            Utowrzyl = rm.Utowrzyl,
                                            Uwagi = "(przesunięcie na inny przydział - " + nowy.Wspolrzedne + ")",
                                            RuchyEtykietWMS = new List<RuchEtykietyWMS>()
                                        };
                                        RuchMagazynowy rmPrzyjęcie = new RuchMagazynowy(this, BazaMagazyn, BazaKadry)
                                        {
                                            Akceptowal = rm.Utowrzyl,
                                            Buffor = null,
                                            DataAkceptacji = CzasSerwera(),
                                            DataUtworzenia = CzasSerwera(),
                                            Id = 0,
                                            Id_Dok_MM = 0,
                                            PozycjeRuchuMagazynowego = new List<PozycjaRuchuMagazynowego>(),
                                            Pracownik = null,
                                            Przydzial = nowy,
                                            Rodzaj = RodzajRuchuMagazynowego.WydanieNaProdukcję,
                                            Status = StatusRuchuMagazynowego.Zaakceptowane,
                                            Utowrzyl = rm.Utowrzyl,
                                            Uwagi = "(przesunięcie z innego przydziału - " + przydział.Wspolrzedne + ")",
                                            RuchyEtykietWMS = new List<RuchEtykietyWMS>()
                                        };

                                        // Components come from BazaSubiektExt for the source's
                                        // item, norm and Buffor, and each is handled on its own.
                                        tordeTo.Encje.ISkladnikERP[] skladnikiOryginalne = BazaSubiektExt.Skladniki(przydział.PozycjaZlecenia.TowarGT, przydział.NormaProdukcji, przydział.Buffor);
                                        for(int i=0; i<skladnikiOryginalne.Length; i++)
                                        {
                                            // iloscDoWydania is what the new quantity needs of
                                            // this component, scaled by the two unit factors. For
                                            // example, nowy.Ilosc 4 with skl.Ilosc 2 and both
                                            // factors 1 gives 8.
                                            tordeTo.Encje.ISkladnikERP skl = skladnikiOryginalne[i];

                                            //pobieranie wydan

                                            decimal iloscDoWydania = nowy.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm;

                                            // The net amount issued to the source is accepted
                                            // issues, plain and excess, minus accepted returns
                                            // from production. Both are summed over positions
                                            // whose Id_tw is this component.
                                            decimal iloscWydana =
                                                 przydział.RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję) && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);

                                            decimal iloscZwrocona =
                                                przydział.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc);

                                            // The amount moved is the smaller of the need and the
                                            // net issued amount. A need of 8 with 20 issued and 5
                                            // returned moves 8; a need of 8 with a net of 6 moves
                                            // 6. Components with no need or nothing net issued are
                                            // skipped, and each one taken gets an identical
                                            // position in both movements.
                                            if (iloscDoWydania > 0 && iloscWydana - iloscZwrocona > 0)
                                            {
                                                rmWydanie.PozycjeRuchuMagazynowego.Add(new PozycjaRuchuMagazynowego(this, BazaMagazyn, BazaKadry)
                                                {
                                                    Id = 0,
                                                    Buffor = null,
                                                    Id_tw = skl.SkladnikKompletu_Id,
                                                    Ilosc = Math.Min(iloscDoWydania, iloscWydana - iloscZwrocona),
                                                    RuchMagazynowy = rmWydanie,
                                                    Id_twZamiennik = null
                                                });

                                                rmPrzyjęcie.PozycjeRuchuMagazynowego.Add(new PozycjaRuchuMagazynowego(this, BazaMagazyn, BazaKadry)
                                                {
                                                    Id = 0,
                                                    Buffor = null,
                                                    Id_tw = skl.SkladnikKompletu_Id,
                                                    Ilosc = Math.Min(iloscDoWydania, iloscWydana - iloscZwrocona),
                                                    RuchMagazynowy = rmPrzyjęcie,
                                                    Id_twZamiennik = null
                                                });
                                            }



                                        }

                                        // Nothing is written when no component qualified. Because
                                        // of the &&, rmPrzyjęcie is not saved if rmWydanie fails.
                                        // On either failure, a service log entry naming the
                                        // assignment id is stored, and the method still returns
                                        // true with the new record.
                                        if (rmWydanie.PozycjeRuchuMagazynowego.Count > 0)
                                        {
                                            if (!(
                                                rmWydanie.Zapisz(this, true) && rmPrzyjęcie.Zapisz(this, true)
                                                ))
                                            {
                                                new Encje.LogSerwisowy(this, BazaMagazyn, BazaKadry)
                                                {
                                                    Id = 0,
                                                    Data = CzasSerwera(),
                                                    Nazwa = "PodejmijPrzydzialProdukcji",
                                                    Opis = "error 111 " + id_przydzialu.ToString(),
                                                    Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                                    Serwisant = null,
                                                    Status = StatusLoguSerwisowego.DoWyslania
                                                }.Zapisz(this);

                                            }
                                            else
                                            {
                                                // Reached only after both movements were saved with
                                                // at least one position. After AktualizujStatus, a
                                                // to-prepare status in either variant is raised to
                                                // partially prepared and written with
                                                // ZapiszTylkoStatus.
                                                nowy.AktualizujStatus(true, false, cechaMasowaId, masowaNeutralna);
                                                if(nowy.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania)
                                                {
                                                    nowy.StatusPrzydzialu = StatusPrzydzialu.PrzygotowaneCzesciowo;
                                                    nowy.ZapiszTylkoStatus(this);
                                                }
                                                if (nowy.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania)
                                                {
                                                    nowy.StatusPrzydzialu = StatusPrzydzialu.Akord_PrzygotowaneCzesciowo;
                                                    nowy.ZapiszTylkoStatus(this);
                                                }
                                            }
                                        }

                                    }

                                    // The caller gets the new split-off record, while the lock
                                    // released belongs to the source id.
                                    podjety = nowy;

                                    Blokada.ZdejmijBlokade(this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Przydzial, id_przydzialu);
                                    return true;
                                }
                            }
                            else
                            {
                                Blokada.ZdejmijBlokade(this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Przydzial, id_przydzialu);
                                podjety = null;
                                return false;
                            }
                        }
                        else
                        {
                            podjety = null;
                            return false;
                        }
                    }
                    else
                    {
                        podjety = null;
                        return false;
                    }
                }
                else
                {
                    podjety = null;
                    return false;
                }
                
            }
            catch
            {
                // Any exception after locking releases the lock here. An exception from that
                // release is swallowed, so the method still returns false with podjety null.
                if (blokadaZalozona)
                {
                    try
                    {
                        Blokada.ZdejmijBlokade(this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Przydzial, id_przydzialu);
                    }
                    catch
                    {
                    }
                }
                podjety = null;
                return false;
            }
        }

        /// <summary>
        /// Lists active notifications for the workstation. When moje is true it takes the ones
        /// addressed to this workstation; otherwise it takes the ones for other workstations that
        /// are older than five minutes. Without moje, a station reads its own.
        /// </summary>
        public bool PobierzPowiadomienia(out Powiadomienie[] powiadomienia, StacjaRobocza stacja, bool moje = true)
        {
            try
            {
                Powiadomienie[] p;
                // moje picks the loader: this workstation's own active notifications, or other
                // workstations' ones with a time cutoff.
                if (moje)
                {
                    if (Powiadomienie.Wczytaj_WgDomyslnaStacjaIdFlaga(out p, this, this.BazaMagazyn, this.BazaKadry, stacja.Id, FlagaPowiadomienia.Aktywne))
                    {
                        // A notification is kept only if its assignment is not Zakończone,
                        // ZakonczonyAnulowany or Usuniety and its order is Aktywne or Wycofywane.
                        // The result is sorted by Data, oldest first.
                        powiadomienia = p.Where(
                            x => 
                            !(
                            x.Przydzial.StatusPrzydzialu == StatusPrzydzialu.Zakończone ||
                            x.Przydzial.StatusPrzydzialu == StatusPrzydzialu.ZakonczonyAnulowany ||
                            x.Przydzial.StatusPrzydzialu == StatusPrzydzialu.Usuniety ||
                            (x.Przydzial.PozycjaZlecenia.Zlecenie.StatusZlecenia != StatusZlecenia.Aktywne &&
                            x.Przydzial.PozycjaZlecenia.Zlecenie.StatusZlecenia != StatusZlecenia.Wycofywane)
                            )
                            ).OrderBy(x=>x.Data).ToArray();
                        return true;
                    }
                    else
                    {
                        powiadomienia = null;
                        return false;
                    }
                }
                else
                {
                    // The cutoff passed to the loader is server time minus five minutes, so at
                    // 10:00 it is 09:55.
                    DateTime maxTime = this.CzasSerwera().AddMinutes(-5);
                    if (Powiadomienie.Wczytaj_WgDomyslnaStacjaIdROZNAFlagaDataLess(out p, this, this.BazaMagazyn, this.BazaKadry, stacja.Id, FlagaPowiadomienia.Aktywne, maxTime))
                    {
                        // Same filter and oldest-first ordering as the moje branch.
                        powiadomienia = p.Where(
                            x =>
                            !(
                            x.Przydzial.StatusPrzydzialu == StatusPrzydzialu.Zakończone ||
                            x.Przydzial.StatusPrzydzialu == StatusPrzydzialu.ZakonczonyAnulowany ||
                            x.Przydzial.StatusPrzydzialu == StatusPrzydzialu.Usuniety ||
                            (x.Przydzial.PozycjaZlecenia.Zlecenie.StatusZlecenia != StatusZlecenia.Aktywne &&
                            x.Przydzial.PozycjaZlecenia.Zlecenie.StatusZlecenia != StatusZlecenia.Wycofywane)
                            )
                            ).OrderBy(x=>x.Data).ToArray();
                        return true;
                    }
                    else
                    {
                        powiadomienia = null;
                        return false;
                    }
                }
            }
            catch
            {
                // Any exception, including one raised while the filter reads Przydzial and
                // Zlecenie, gives false with a null array.
                powiadomienia = null;
                return false;
            }
        }
        /// <summary>
        /// Loads one employee's active notifications and applies the same assignment and order
        /// filter as PobierzPowiadomienia, sorted by Data ascending. Returns false with null when
        /// loading fails or throws.
        /// </summary>
        public bool PobierzPowiadomieniaPracownika(out Powiadomienie[] powiadomienia, int id_pracownika)
        {
            try
            {
                if (Powiadomienie.Wczytaj_WgIdPracownikaFlaga(out powiadomienia, this, this.BazaMagazyn, this.BazaKadry, id_pracownika, FlagaPowiadomienia.Aktywne))
                {
                    // The loaded array in the out parameter is replaced by its filtered, sorted
                    // copy.
                    powiadomienia = powiadomienia.Where(
                        x =>
                        !(
                        x.Przydzial.StatusPrzydzialu == StatusPrzydzialu.Zakończone ||
                        x.Przydzial.StatusPrzydzialu == StatusPrzydzialu.ZakonczonyAnulowany ||
                        x.Przydzial.StatusPrzydzialu == StatusPrzydzialu.Usuniety ||
                        (x.Przydzial.PozycjaZlecenia.Zlecenie.StatusZlecenia != StatusZlecenia.Aktywne &&
                        x.Przydzial.PozycjaZlecenia.Zlecenie.StatusZlecenia != StatusZlecenia.Wycofywane)
                        )
                        ).OrderBy(x => x.Data).ToArray();
                    return true;
                }
                else
                {
                    powiadomienia = null;
                    return false;
                }
            }
            catch
            {
                powiadomienia = null;
                return false;
            }
        }
    }
}
