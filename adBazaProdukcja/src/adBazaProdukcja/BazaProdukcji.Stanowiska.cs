/*
 * Production-station operations on one BazaProdukcji instance. Every load, save and lock call gets
 * that instance together with its BazaMagazyn and BazaKadry. OddajStanowisko moves a workstation
 * to another shift. It locks the worker's console, refuses while work is running, saves the new
 * shift and then releases the lock. Two sort methods rewrite the order numbers of a workstation's
 * active assignments: one orders them by due date, the other orders a user-chosen contiguous block
 * by machine state and name. The remaining methods lock worker consoles, and link pallets to a
 * completed PW document, position by position, after checking that the document still matches
 * them.
 */
namespace adBazaProdukcja
{
    using tordeTo.Encje;
    using adBazaProdukcja.Encje;
    using adWspolne;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class BazaProdukcji
    {
        /// <summary>
        /// Picks the next shift by one of two routes. If naZmiane is given, that shift is used
        /// directly. If it is -1, the first other shift whose time window contains the server time
        /// is used, falling back to rotating forward. With tylkoProba set, every check runs but
        /// nothing is saved. The zmiany array must hold at least iloscZmian entries, because it is
        /// indexed up to that bound.
        /// </summary>
        public bool OddajStanowisko(out string err, int stanowiskoId, int iloscZmian, Zmiana[] zmiany, int naZmiane = -1, bool tylkoProba = false)
        {
            Stanowisko stanowisko;
            Przydział[] przydzialy;
            // A failed load returns false with an empty message, so the caller sees no explanation
            // text.
            if (!(Stanowisko.Wczytaj(out stanowisko, this, this.BazaMagazyn, this.BazaKadry, stanowiskoId, false) && Przydział.Wczytaj_WgStanowiskoPracownikaAktywne(out przydzialy, this, this.BazaMagazyn, this.BazaKadry, stanowiskoId, null)))
            {
                err = "";
                return false;
            }
            // Asking for the shift that is already current succeeds at once, without taking the
            // lock or checking the assignments.
            if ((naZmiane != -1) && (stanowisko.AktualnaZmiana == naZmiane))
            {
                err = "";
                return true;
            }
            bool zalozonoBlokade = false;
            // The id is read before any shift change, so the finally block releases the same
            // console id that was locked.
            int pracownikId = stanowisko.Pracownik.Id;
            try
            {
                Blokada blokada;
                bool blokadaUzyskana;
                // Two outcomes are separated here: the call itself failing, and the call working
                // while the console is already held elsewhere. Only the second means the worker's
                // tab is open on another station.
                if (!Blokada.ZalozBlokade(out blokadaUzyskana, out blokada, this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Pracownika_Konsola, pracownikId, null, 2))
                {
                    err = "Błąd zakładania blokady na Pracowniku. Spróbuj ponownie za chwilę.";
                    return false;
                }
                if (!blokadaUzyskana)
                {
                    err = "Zakładka Pracownika jest otwarta na Stacji roboczej. Spróbuj ponownie za chwilę.";
                    return false;
                }
                zalozonoBlokade = true;
                // Only running and piecework-running assignments block the handover; paused ones
                // do not.
                if (Enumerable.Count<Przydział>(przydzialy, (Func<Przydział, bool>)(p => ((p.StatusPrzydzialu == StatusPrzydzialu.W_tolku) || (p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku)))) > 0)
                {
                    err = "Stanowisko ma aktualnie Przydziały w toku.";
                    return false;
                }
                // Automatic mode scans shifts 0 to iloscZmian-1. It skips the current shift, and
                // takes the first one that has a worker and satisfies GodzOd <= server time <
                // GodzDo. A window with GodzOd later than GodzDo can never satisfy both
                // comparisons.
                if (naZmiane == -1)
                {
                    int zmiana = 0;
                    while (true)
                    {
                        if (zmiana >= iloscZmian)
                        {
                            // No shift matched the clock, so the code steps forward from the
                            // current shift, wrapping to 0, and tries at most four shifts. Example
                            // with iloscZmian=3 and current shift 2: the first step gives 3, which
                            // wraps to 0, and if shift 0 has a worker it is chosen. In trial mode
                            // the in-memory AktualnaZmiana still changes, but it is not saved.
                            for (int proba = 0; proba < 4; proba++)
                            {
                                stanowisko.AktualnaZmiana++;
                                if (stanowisko.AktualnaZmiana >= iloscZmian)
                                {
                                    stanowisko.AktualnaZmiana = 0;
                                }
                                if (stanowisko.PracownikZmiany(stanowisko.AktualnaZmiana) != null)
                                {
                                    if (!tylkoProba)
                                    {
                                        stanowisko.Zapisz(this, false);
                                    }
                                    err = "";
                                    return true;
                                }
                            }
                            err = "Nie udało się ustalić kolejnego Pracownika Stanowiska";
                            return false;
                        }
                        // The server time is read anew for each comparison, so both bounds of one
                        // shift may be tested against slightly different moments.
                        if ((zmiana != stanowisko.AktualnaZmiana) && ((zmiany[zmiana].GodzOd <= this.CzasSerwera(false).TimeOfDay) && (zmiany[zmiana].GodzDo > this.CzasSerwera(false).TimeOfDay)) && (stanowisko.PracownikZmiany(zmiana) != null))
                        {
                            if (!tylkoProba)
                            {
                                stanowisko.AktualnaZmiana = zmiana;
                                stanowisko.Zapisz(this, false);
                            }
                            err = "";
                            return true;
                        }
                        zmiana++;
                    }
                }
                // An explicitly requested shift must have a worker assigned, otherwise nothing
                // changes.
                if (stanowisko.PracownikZmiany(naZmiane) == null)
                {
                    err = "Na tej zmianie nie ma Pracownika obsadzającego Stanowisko.";
                    return false;
                }
                if (!tylkoProba)
                {
                    stanowisko.AktualnaZmiana = naZmiane;
                    stanowisko.Zapisz(this, false);
                }
                err = "";
                return true;
            }
            finally
            {
                // Only a lock this call actually obtained is released. An early return before the
                // lock, or a lock held by someone else, leaves nothing to release.
                if (zalozonoBlokade)
                {
                    Blokada.ZdejmijBlokade(this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Pracownika_Konsola, pracownikId, null);
                }
            }
        }

        /// <summary>
        /// The two assignments with the lowest order numbers keep their numbers. The rest are
        /// renumbered by due date, starting from their own lowest number and stepping past numbers
        /// the first two hold. Each save happens immediately, so a failed save returns false after
        /// earlier assignments have already been rewritten. With two or fewer assignments nothing
        /// is saved and the method returns true.
        /// </summary>
        public bool PosortujPrzydzialyStanowiskaWgTerminu(int stanowiskoId)
        {
            Przydział[] wczytane;
            if (!Przydział.Wczytaj_WgStanowiskoPracownikaAktywne(out wczytane, this, this.BazaMagazyn, this.BazaKadry, stanowiskoId, null))
            {
                return false;
            }
            List<Przydział> przydzialy = new List<Przydział>(Enumerable.OrderBy<Przydział, int>(wczytane, p => p.NumerPorzadkowy));
            List<int> pominieteNumery = new List<int>();
            // The first two are removed one at a time, so a list of one or two entries is handled
            // without an error.
            if (Enumerable.Count<Przydział>(przydzialy) > 0)
            {
                pominieteNumery.Add(przydzialy[0].NumerPorzadkowy);
                przydzialy.RemoveAt(0);
            }
            if (Enumerable.Count<Przydział>(przydzialy) > 0)
            {
                pominieteNumery.Add(przydzialy[0].NumerPorzadkowy);
                przydzialy.RemoveAt(0);
            }
            if (Enumerable.Count<Przydział>(przydzialy) > 0)
            {
                // Example: numbers 1,3,3,4. The skipped numbers are 1 and 3, and the rest (3,4)
                // start at 3. The first gets 3 and the next gets 4. The skip check runs only after
                // each increment, so the starting number can equal a skipped one.
                int numer = Enumerable.Min(Enumerable.Select<Przydział, int>(przydzialy, p => p.NumerPorzadkowy));
                foreach (Przydział przydział in Enumerable.OrderBy<Przydział, DateTime>(przydzialy, p => p.PozycjaZlecenia.TerminRealizacji()))
                {
                    przydział.NumerPorzadkowy = numer;
                    if (!przydział.ZapiszTylkoNumerPorzadkowy(this))
                    {
                        return false;
                    }
                    do
                    {
                        numer++;
                    }
                    while (pominieteNumery.Contains(numer));
                }
            }
            return true;
        }

        /// <summary>
        /// wybrane holds assignment ids. The selected assignments may be reordered only if they
        /// form a contiguous block. If an unselected, idle assignment of the same piecework kind
        /// lies between their lowest and highest numbers, nieWciagu is set and false is returned.
        /// An empty selection, or a selection with nothing idle, returns true without changes.
        /// </summary>
        public bool PosortujPrzydzialyStanowiskaWgTowarow(out bool nieWciagu, int stanowiskoId, int[] wybrane, bool rosnaco = true)
        {
            if (Enumerable.Count<int>(wybrane) <= 0)
            {
                nieWciagu = false;
                return true;
            }
            Przydział[] wczytane = null;
            if (!Przydział.Wczytaj_WgStanowiskoPracownikaAktywne(out wczytane, this, this.BazaMagazyn, this.BazaKadry, stanowiskoId, null))
            {
                nieWciagu = false;
                return false;
            }
            List<int> numeryWToku = new List<int>();
            // These numbers belong to running, paused and piecework-running assignments. They are
            // kept and skipped when renumbering.
            numeryWToku.AddRange(Enumerable.Select<Przydział, int>(Enumerable.Where<Przydział>(wczytane, p => (((p.StatusPrzydzialu == StatusPrzydzialu.W_tolku) || (p.StatusPrzydzialu == StatusPrzydzialu.Spauzowane)) || (p.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku))), p => p.NumerPorzadkowy));
            // Both wczytane and source now hold only the idle assignments, so in-progress ones can
            // never be selected or break contiguity.
            Przydział[] source = wczytane = Enumerable.ToArray<Przydział>(Enumerable.Where<Przydział>(wczytane, p => ((p.StatusPrzydzialu != StatusPrzydzialu.W_tolku) && (p.StatusPrzydzialu != StatusPrzydzialu.Spauzowane)) && (p.StatusPrzydzialu != StatusPrzydzialu.Akord_W_toku)));
            Przydział[] selectedOrder = Enumerable.ToArray<Przydział>(Enumerable.Where<Przydział>(source, p => Enumerable.Contains<int>(wybrane, p.Id)));
            if (Enumerable.Count<Przydział>(selectedOrder) <= 0)
            {
                nieWciagu = false;
                return true;
            }
            // The kind is taken from the first selected assignment only. Unselected assignments of
            // the other kind inside the range therefore do not break the block.
            Przydział[] contextList = Enumerable.ToArray<Przydział>(Enumerable.Where<Przydział>(Enumerable.Where<Przydział>(source, p => !Enumerable.Contains<int>(wybrane, p.Id)), delegate (Przydział p) {
                bool wZakresie;
                if ((p.Akordowy == Enumerable.First<Przydział>(selectedOrder).Akordowy) && (p.NumerPorzadkowy >= Enumerable.Min<Przydział>(selectedOrder, q => q.NumerPorzadkowy)))
                {
                    wZakresie = p.NumerPorzadkowy <= Enumerable.Max<Przydział>(selectedOrder, q => q.NumerPorzadkowy);
                }
                else
                {
                    wZakresie = false;
                }
                return wZakresie;
            }));
            // Example of a contiguous block: the selection is numbered 4 and 6, and 5 belongs to a
            // running assignment. That assignment is excluded above, so the selection counts as
            // contiguous.
            if (Enumerable.Count<Przydział>(contextList) == 0)
            {
                MyFIComparer comparer = new MyFIComparer();
                if (rosnaco)
                {
                    // The primary key is the text of StanMaszyny before the first '-', compared
                    // with MyFIComparer. An assignment without NormaProdukcji sorts with the key
                    // "". Ties are broken by the order-position name.
                    selectedOrder = Enumerable.ToArray<Przydział>(Enumerable.ThenBy<Przydział, string>(Enumerable.OrderBy<Przydział, string>(selectedOrder, delegate (Przydział p) {
                        if (p.NormaProdukcji == null)
                        {
                            return "";
                        }
                        return Extensions.NaString(p.NormaProdukcji.StanMaszyny.Split(new char[] { '-' })[0]);
                    }, comparer), p => p.PozycjaZlecenia.Nazwa));
                }
                else
                {
                    // Only the primary key is reversed here; the ThenBy on the name stays
                    // ascending.
                    selectedOrder = Enumerable.ToArray<Przydział>(Enumerable.ThenBy<Przydział, string>(Enumerable.OrderByDescending<Przydział, string>(selectedOrder, delegate (Przydział p) {
                        if (p.NormaProdukcji == null)
                        {
                            return "";
                        }
                        return Extensions.NaString(p.NormaProdukcji.StanMaszyny.Split(new char[] { '-' })[0]);
                    }, comparer), p => p.PozycjaZlecenia.Nazwa));
                }
                // Renumbering reuses the selection's lowest number and skips numbers held by
                // in-progress assignments. In the 4/6 example above, the results are 4 and 6. As
                // with the other sort, a failed save leaves earlier saves in place.
                int numer = Enumerable.Min(Enumerable.Select<Przydział, int>(selectedOrder, p => p.NumerPorzadkowy));
                foreach (Przydział przydział in selectedOrder)
                {
                    przydział.NumerPorzadkowy = numer;
                    if (!przydział.ZapiszTylkoNumerPorzadkowy(this))
                    {
                        nieWciagu = false;
                        return false;
                    }
                    do
                    {
                        numer++;
                    }
                    while (numeryWToku.Contains(numer));
                }
                nieWciagu = false;
                return true;
            }
            // Reaching this point means the selection was not contiguous; false here is not a
            // database error.
            nieWciagu = true;
            return false;
        }

        /// <summary>
        /// In NONE mode only the workstation's worker console is locked. In shared mode the
        /// consoles of both the workstation's worker and the given worker are locked, and the
        /// finally block releases each lock this call took, so success reports that both were free
        /// at the moment of the check. Any other mode fails.
        /// </summary>
        public bool ZalozBlokadeStanowiskaPracownika(Stanowisko stanowisko, Pracownik pracownik, out string err)
        {
            bool blokadaZalozona;
            if (stanowisko.Tryb == TrybStanowiska.NONE)
            {
                Blokada blokada;
                // In NONE mode this method does not release the lock it takes.
                if (Blokada.ZalozBlokade(out blokadaZalozona, out blokada, this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Pracownika_Konsola, stanowisko.Pracownik_Id, null, 2))
                {
                    if (blokadaZalozona)
                    {
                        err = "";
                        return true;
                    }
                    err = "Ta zakładka Pracownika jest otwarta na innej Stacji roboczej. Spróbuj ponownie za chwilę.";
                    return false;
                }
                err = "Błąd zakładania blokady na Pracowniku. Spróbuj ponownie za chwilę.";
                return false;
            }
            if (stanowisko.Tryb != TrybStanowiska.Wspoldzielone)
            {
                err = "Nieznany błąd";
                return false;
            }
            blokadaZalozona = false;
            bool blokadaPracownikaZalozona = false;
            try
            {
                Blokada blokadaStanowiska;
                Blokada blokadaPracownika;
                // Because of the short-circuit, the given worker's lock is attempted only when the
                // first call itself works. It is attempted even if the first lock turned out to be
                // held elsewhere.
                if (!(Blokada.ZalozBlokade(out blokadaZalozona, out blokadaStanowiska, this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Pracownika_Konsola, stanowisko.Pracownik_Id, null, 2) && Blokada.ZalozBlokade(out blokadaPracownikaZalozona, out blokadaPracownika, this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Pracownika_Konsola, pracownik.Id, null, 2)))
                {
                    err = "Błąd zakładania blokady na Pracowniku. Spróbuj ponownie za chwilę.";
                    return false;
                }
                if (blokadaZalozona && blokadaPracownikaZalozona)
                {
                    err = "";
                    return true;
                }
                err = "Ta zakładka Pracownika jest otwarta na innej Stacji roboczej. Spróbuj ponownie za chwilę.";
                return false;
            }
            finally
            {
                // Each lock is released separately. If only the workstation worker's lock was
                // obtained, that one is still released.
                if (blokadaZalozona)
                    Blokada.ZdejmijBlokade(this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Pracownika_Konsola, stanowisko.Pracownik_Id, null);
                if (blokadaPracownikaZalozona)
                    Blokada.ZdejmijBlokade(this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Pracownika_Konsola, pracownik.Id, null);
            }
        }

        /// <summary>
        /// Pallet i is matched to document position i by index, so pp must follow the document's
        /// position order. Every check on every position runs before any pallet is written. A
        /// mismatch therefore leaves all pallets untouched, while a failed save partway through
        /// leaves earlier pallets linked. Each failure writes a service log entry marked for
        /// sending.
        /// </summary>
        public bool PowiazPaletyDoPozycjiDokumentuPW(out string err, Paleta[] pp, int pwId)
        {
            IDokumentERP dokumentERP;
            if (!this.BazaMagazyn.Dokumenty.PobierzDokument(out dokumentERP, out err, pwId) || (dokumentERP == null))
            {
                err = "Błąd wczytywania danych o dokumencie PW";
                new LogSerwisowy(this, this.BazaMagazyn, this.BazaKadry, null) { Id = 0, Data = this.CzasSerwera(false), Nazwa = "PowiazPaletyDoPozycjiDokumentuPW", Opis = "error " + Extensions.NaString(err), Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(this, false);
                return false;
            }
            // Either status counts as completed. The two statuses are read independently, so the
            // delivery-code check below can apply both rules to one document.
            if ((dokumentERP.StatusDokumentuGT == StatusDokumentuGT.Wykonany) || (dokumentERP.StatusDokumentuNX == StatusDokumentuNX.Zrealizowane))
            {
                // Extra positions on the document are allowed, but fewer positions than pallets
                // are not.
                if (Enumerable.Count<IPozycjaDokumentuERP>((IEnumerable<IPozycjaDokumentuERP>)dokumentERP.PozycjeDokumentu) < Enumerable.Count<Paleta>((IEnumerable<Paleta>)pp))
                {
                    err = "Na dokumencie PW zmieniono pozycje";
                    new LogSerwisowy(this, this.BazaMagazyn, this.BazaKadry, null) { Id = 0, Data = this.CzasSerwera(false), Nazwa = "PowiazPaletyDoPozycjiDokumentuPW", Opis = "error " + Extensions.NaString(err), Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(this, false);
                    return false;
                }
                // If the goods id does not match, the set of positions is treated as changed.
                for (int i = 0; i < Enumerable.Count<Paleta>((IEnumerable<Paleta>)pp); i++)
                {
                    if ((dokumentERP.PozycjeDokumentu[i].Towar == null) || (pp[i].Id_tw != dokumentERP.PozycjeDokumentu[i].Towar_Id))
                    {
                        err = "Na dokumencie PW zmieniono komplet pozycji";
                        new LogSerwisowy(this, this.BazaMagazyn, this.BazaKadry, null) { Id = 0, Data = this.CzasSerwera(false), Nazwa = "PowiazPaletyDoPozycjiDokumentuPW", Opis = "error " + Extensions.NaString(err), Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(this, false);
                        return false;
                    }
                    // The pallet quantity is converted by the goods unit factor before exact
                    // comparison. Example: Ilosc 120 with PrzelicznikJm 12 must equal an
                    // IloscMagazynowa of 10.
                    if ((pp[i].Ilosc / pp[i].TowarGT.PrzelicznikJm) != dokumentERP.PozycjeDokumentu[i].IloscMagazynowa)
                    {
                        err = "Na dokumencie PW zmieniono ilość na pozycji";
                        new LogSerwisowy(this, this.BazaMagazyn, this.BazaKadry, null) { Id = 0, Data = this.CzasSerwera(false), Nazwa = "PowiazPaletyDoPozycjiDokumentuPW", Opis = "error " + Extensions.NaString(err), Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(this, false);
                        return false;
                    }
                    // For one status the delivery code is compared with the position's serial
                    // number. For the other it is compared with the first batch number, but only
                    // when the position has batches. An NX position without batches skips this
                    // check.
                    if (((dokumentERP.StatusDokumentuGT == StatusDokumentuGT.Wykonany) && (Extensions.NaString(pp[i].KodDostawy).Trim() != Extensions.NaString(dokumentERP.PozycjeDokumentu[i].NumerSeryjny).Trim())) || ((dokumentERP.StatusDokumentuNX == StatusDokumentuNX.Zrealizowane) && (Enumerable.Count<IPartiaERP>((IEnumerable<IPartiaERP>)dokumentERP.PozycjeDokumentu[i].Partie) > 0) && (Extensions.NaString(pp[i].KodDostawy).Trim() != Extensions.NaString(dokumentERP.PozycjeDokumentu[i].Partie[0].Numer).Trim())))
                    {
                        err = "Na dokumencie PW zmieniono kod dostawy pozycji";
                        new LogSerwisowy(this, this.BazaMagazyn, this.BazaKadry, null) { Id = 0, Data = this.CzasSerwera(false), Nazwa = "PowiazPaletyDoPozycjiDokumentuPW", Opis = "error " + Extensions.NaString(err), Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(this, false);
                        return false;
                    }
                    // Exactly one warehouse movement is required, because the linking loop takes
                    // DokMagRuchy[0] as the pallet's movement and series.
                    if (Enumerable.Count<IDokMagRuchERP>((IEnumerable<IDokMagRuchERP>)dokumentERP.PozycjeDokumentu[i].DokMagRuchy) != 1)
                    {
                        err = "Na dokumencie PW brakuje przychodu na pozycji";
                        new LogSerwisowy(this, this.BazaMagazyn, this.BazaKadry, null) { Id = 0, Data = this.CzasSerwera(false), Nazwa = "PowiazPaletyDoPozycjiDokumentuPW", Opis = "error " + Extensions.NaString(err), Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(this, false);
                        return false;
                    }
                }
                // Only the document links and series of each pallet are saved.
                for (int j = 0; j < Enumerable.Count<Paleta>((IEnumerable<Paleta>)pp); j++)
                {
                    pp[j].DokumentGT = dokumentERP;
                    pp[j].PozycjaDokumentu = dokumentERP.PozycjeDokumentu[j];
                    pp[j].DokMagRuch = dokumentERP.PozycjeDokumentu[j].DokMagRuchy[0];
                    pp[j].Seria_Id = dokumentERP.PozycjeDokumentu[j].DokMagRuchy[0].SeriaId;
                    if (!pp[j].ZapiszTylkoDokumentIpozycje(this))
                    {
                        err = "Błąd zapisu palety";
                        new LogSerwisowy(this, this.BazaMagazyn, this.BazaKadry, null) { Id = 0, Data = this.CzasSerwera(false), Nazwa = "PowiazPaletyDoPozycjiDokumentuPW", Opis = "error " + Extensions.NaString(err), Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(this, false);
                        return false;
                    }
                }
                // Positions beyond the pallet count are left unlinked. They are recorded in an
                // informational log with status Brak, and the method still succeeds.
                if (Enumerable.Count<IPozycjaDokumentuERP>((IEnumerable<IPozycjaDokumentuERP>)dokumentERP.PozycjeDokumentu) > Enumerable.Count<Paleta>((IEnumerable<Paleta>)pp))
                {
                    new LogSerwisowy(this, this.BazaMagazyn, this.BazaKadry, null) { Id = 0, Data = this.CzasSerwera(false), Nazwa = "PowiazPaletyDoPozycjiDokumentuPW", Opis = "Dopisano pozycje na końcu", Rodzaj = RodzajLoguSerwisowego.NONE, Serwisant = null, Status = StatusLoguSerwisowego.Brak }.Zapisz(this, false);
                }
                err = "";
                return true;
            }
            err = "Dokuemnt PW ma inny status niż zrealizowano";
            new LogSerwisowy(this, this.BazaMagazyn, this.BazaKadry, null) { Id = 0, Data = this.CzasSerwera(false), Nazwa = "PowiazPaletyDoPozycjiDokumentuPW", Opis = "error " + Extensions.NaString(err), Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(this, false);
            return false;
        }
    }
}
