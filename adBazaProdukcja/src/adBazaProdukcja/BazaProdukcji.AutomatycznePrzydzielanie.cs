/*
 * Creates production assignments for order lines automatically and places each one in a worker
 * station's queue. AutomatyczniePrzydziel filters the lines and locks each one. It builds one
 * assignment per locked line from the line's norm or the caller's settings and hands it to
 * WstawNowyPrzydzial. WstawNowyPrzydzial numbers and stores the assignment, then moves it through
 * the queue with PrzesunPrzydzial: to the front, to the third place, by due date, or next to work
 * with the same machine state. The finally block releases the line locks on every exit.
 * ZapiszTylkoEstymacjePrzydzialow stands apart and writes only estimated dates back to the
 * assignment table.
 */
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using adBazaProdukcja.Encje;
namespace adBazaProdukcja
{
    public partial class BazaProdukcji
    {
        /// <summary>
        /// Returns false and a null station list if loading fails, an assignment cannot be stored
        /// or any error occurs. An exception is written to the service log. Locks taken for the
        /// lines are released in finally.
        /// </summary>
        public bool AutomatyczniePrzydziel(out Stanowisko[] listaStanowisk, PozycjaZlecenia[] pozycje, Uzytkownik user, RodzajAutoPrzydzielania rap_ustawienia, bool domyslnieNaPoczatek, bool domyslnieWgTerminu, bool domyslnieWgMaszyny, bool tylkoAkrodowe, bool tylkoKolejkowe, bool przenoscUwagi, bool flagaUwlonienia)
        {
            // The try covers loading, locking and creating, and the finally below runs on every
            // exit, including each early return with false.
            try
            {
                FlagaWlasna[] flgWlasne;
                // Own flags of the assignment type are loaded once and reused for every new
                // assignment, which takes either the flag matching its line's FlagaWlasna_Id or
                // the default flag.
                if (!FlagaWlasna.Wczytaj_WgTyp(out flgWlasne, this, BazaMagazyn, TypObiektuEncji.PrzydzialProdukcji))
                {
                    listaStanowisk = null;
                    return false;
                }
                // Holds only the lines for which this call obtained a new lock, and only these
                // lines get assignments.
                List<PozycjaZlecenia> listaPozycji = new List<PozycjaZlecenia>();
                Stanowisko[] stanowiskaWszystkie;
                // All stations are loaded once, so the one-station mode can find the worker
                // stations under a line's station without further reads.
                if (!Stanowisko.Wczytaj_Wszystkie(out stanowiskaWszystkie, this, BazaMagazyn, BazaKadry, null))
                {
                    listaStanowisk = null;
                    return false;
                }
                // Keeps lines that have a station, still have unassigned quantity (Przypisano
                // below Ilosc_Zlecenia), sit on an active station and are neither cancelled nor
                // marked for deletion. After this reassignment, the finally loop walks this
                // filtered set.
                pozycje = pozycje.Where(p => p.Stanowisko != null && p.Przypisano < p.Ilosc_Zlecenia && p.Stanowisko.Aktywne && !p.Anulowana && !p.DoUsuniecia).ToArray();
                foreach (var poz in pozycje)
                {
                    bool isNew;
                    Blokada blk;
                    // A line is kept only if ZalozBlokade succeeds and reports isNew. A failed
                    // attempt or an already existing lock skips the line.
                    if (Blokada.ZalozBlokade(out isNew, out blk, this, BazaMagazyn, BazaKadry, TypObiektu.Harmonogram_NowyPrzydzial, poz.Id, user, 60))
                    {
                        if (!isNew)
                        {
                            continue;
                        }
                        listaPozycji.Add(poz);
                    }
                }
                // Collects the worker stations that received a non-Akordowy assignment, and
                // becomes the station list returned to the caller.
                List<Stanowisko> result = new List<Stanowisko>();
                foreach(var poz in listaPozycji)
                {
                    // A norm whose AutoPrzydzielanie is anything but Domyslnie overrides the
                    // caller's setting for that line.
                    RodzajAutoPrzydzielania rap = rap_ustawienia;
                    if (poz.NormaProdukcji != null && poz.NormaProdukcji.AutoPrzydzielanie != RodzajAutoPrzydzielania.Domyslnie)
                        rap = poz.NormaProdukcji.AutoPrzydzielanie;
                    Przydział prz = null;
                    // Brigade mode applies only when the line's station is Koszykowa, and the
                    // assignment then goes to that station itself. With NaBrygade on another
                    // station, or any mode other than the two handled here, prz stays null and the
                    // line gets nothing.
                    if (rap == RodzajAutoPrzydzielania.NaBrygade && poz.Stanowisko.Koszykowa)
                    {
                        // tylkoAkrodowe wins over tylkoKolejkowe, and with neither set the line's
                        // DomyslnieAkord decides.
                        bool akord = tylkoAkrodowe ? true : (tylkoKolejkowe ? false : poz.DomyslnieAkord);
                        // Ilosc is the ordered quantity minus the assignments not in Usuniety: 100
                        // ordered with 30, 20 and a deleted 10 gives 50. StatusPrzydzialu is a
                        // to-prepare status when the preparation kind is Wymaga, WymagaBezMM,
                        // WymagaProste or WymagaProsteBezMM, otherwise a queue status. That kind
                        // comes from the norm if present, else from the hand-entered value. Each
                        // status takes its Akord_ variant when akord is true. FlagaWlasna is null
                        // if no loaded flag matches.
                        prz = new Przydział(this, BazaMagazyn, BazaKadry, null)
                        {
                            Id = 0,
                            Akordowy = akord,
                            Anulowane = false,
                            AutoPauza = false,
                            Bloczki = new List<Bloczek>(),
                            Brygadzista = user,
                            Czas_z_reki = poz.Czas_z_reki,
                            DataStartu = System.DateTime.Now,
                            DodatkoweInfo = przenoscUwagi == false ? "" : poz.Info,
                            FlagaUwonienia = (flagaUwlonienia == false ? FlagaUwonieniaPrzydzialu.NormalnyTryb : (poz.DomyslnieUwolniony ? FlagaUwonieniaPrzydzialu.UwolnionyZKolejki : FlagaUwonieniaPrzydzialu.NormalnyTryb)),
                            FlagaWlasna = poz.FlagaWlasna != null ? flgWlasne.Where(f => f.Id == poz.FlagaWlasna_Id).FirstOrDefault() : flgWlasne.Where(f => f.Domyslna).FirstOrDefault(),
                            FlagaWlasnaUwaga = poz.FlagaWlasna != null ? poz.FlagaWlasnaUwaga : "",
                            Ilosc = poz.Ilosc_Zlecenia - poz.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.Usuniety).Sum(p => p.Ilosc),
                            NormaProdukcji = poz.NormaProdukcji,
                            NumerPorzadkowy = 0,
                            NumerWkolejce = 0,
                            PozycjaZlecenia = poz,
                            Produkcja = null,
                            RodzajPrzygotowania_z_reki = poz.NormaProdukcji != null ? poz.NormaProdukcji.RodzajPrzygotowania : poz.RodzajPrzygotowania_z_reki,
                            RuchyMagazynowe = new List<RuchMagazynowy>(),
                            StanowiskoPracownika = poz.Stanowisko,
                            StatusPrzydzialu = (poz.NormaProdukcji != null && poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga || poz.NormaProdukcji == null && poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga || poz.NormaProdukcji != null && poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM || poz.NormaProdukcji == null && poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM || poz.NormaProdukcji != null && poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste || poz.NormaProdukcji == null && poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste || poz.NormaProdukcji != null && poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM || poz.NormaProdukcji == null && poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ? (akord ? StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.DoPrzygotowania) : (akord ? StatusPrzydzialu.Akord_W_kolejce : StatusPrzydzialu.W_kolejce),
                            WydanoJuzWszystkieElementy = false,
                            Hala = poz.Hala,
                            Sparowany = null,
                            TerminZP = poz.TerminRealizacji(),
                            SzacowanaDataOd = null,
                            SzacowanaDataDo = null,
                            ModyfikatorSkladnikowPrzydzialu = poz.ModyfikatorSkladnikow,
                            Pomiary = new List<Pomiar>(),
                            DataPrzydzielenia = System.DateTime.Now
                        };
                    }
                    // One-station mode considers active child stations of the line's station
                    // (Ojciec_Id equal to its Id) with role Pracownik. The child with the lowest
                    // Id receives the assignment, and with no such child nothing is created.
                    if (rap == RodzajAutoPrzydzielania.Na1Stanowisko)
                    {
                        Stanowisko[] stanowiska = stanowiskaWszystkie.Where(s => s.Aktywne && s.Ojciec_Id == poz.Stanowisko_Id && s.Rola == Rola.Pracownik).ToArray();
                        if (stanowiska.Count() > 0)
                        {
                            // Caller flags decide first. Next comes the chosen station's
                            // TrybZadan, where TylkoAkordowe forces piecework and TylkoKolejkowe
                            // forces queue work. Only then does the line's DomyslnieAkord decide.
                            bool akord = tylkoAkrodowe ? true : (tylkoKolejkowe ? false : (stanowiska.OrderBy(s => s.Id).First().TrybZadan == TrybZadan.TylkoAkordowe ? true : (stanowiska.OrderBy(s => s.Id).First().TrybZadan == TrybZadan.TylkoKolejkowe ? false : poz.DomyslnieAkord)));
                            // Built like the brigade case, except that StanowiskoPracownika is the
                            // lowest-Id child station instead of the line's own station.
                            prz = new Przydział(this, BazaMagazyn, BazaKadry, null)
                            {
                                Id = 0,
                                Akordowy = akord,
                                Anulowane = false,
                                AutoPauza = false,
                                Bloczki = new List<Bloczek>(),
                                Brygadzista = user,
                                Czas_z_reki = poz.Czas_z_reki,
                                DataStartu = System.DateTime.Now,
                                DodatkoweInfo = przenoscUwagi == false ? "" : poz.Info,
                                FlagaUwonienia = (flagaUwlonienia == false ? FlagaUwonieniaPrzydzialu.NormalnyTryb : (poz.DomyslnieUwolniony ? FlagaUwonieniaPrzydzialu.UwolnionyZKolejki : FlagaUwonieniaPrzydzialu.NormalnyTryb)),
                                FlagaWlasna = poz.FlagaWlasna != null ? flgWlasne.Where(f => f.Id == poz.FlagaWlasna_Id).FirstOrDefault() : flgWlasne.Where(f => f.Domyslna).FirstOrDefault(),
                                FlagaWlasnaUwaga = poz.FlagaWlasna != null ? poz.FlagaWlasnaUwaga : "",
                                Ilosc = poz.Ilosc_Zlecenia - poz.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.Usuniety).Sum(p => p.Ilosc),
                                NormaProdukcji = poz.NormaProdukcji,
                                NumerPorzadkowy = 0,
                                NumerWkolejce = 0,
                                PozycjaZlecenia = poz,
                                Produkcja = null,
                                RodzajPrzygotowania_z_reki = poz.NormaProdukcji != null ? poz.NormaProdukcji.RodzajPrzygotowania : poz.RodzajPrzygotowania_z_reki,
                                RuchyMagazynowe = new List<RuchMagazynowy>(),
                                StanowiskoPracownika = stanowiska.OrderBy(s => s.Id).First(),
                                StatusPrzydzialu = (poz.NormaProdukcji != null && poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga || poz.NormaProdukcji == null && poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga || poz.NormaProdukcji != null && poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM || poz.NormaProdukcji == null && poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM || poz.NormaProdukcji != null && poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste || poz.NormaProdukcji == null && poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste || poz.NormaProdukcji != null && poz.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM || poz.NormaProdukcji == null && poz.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM) ? (akord ? StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.DoPrzygotowania) : (akord ? StatusPrzydzialu.Akord_W_kolejce : StatusPrzydzialu.W_kolejce),
                                WydanoJuzWszystkieElementy = false,
                                Hala = poz.Hala,
                                Sparowany = null,
                                TerminZP = poz.TerminRealizacji(),
                                SzacowanaDataOd = null,
                                SzacowanaDataDo = null,
                                ModyfikatorSkladnikowPrzydzialu = poz.ModyfikatorSkladnikow,
                                Pomiary = new List<Pomiar>(),
                                DataPrzydzielenia = System.DateTime.Now
                            };
                            // Only non-Akordowy assignments report their station to the caller,
                            // and each station is added once.
                            if (!prz.Akordowy && !result.Any(x => x.Id == prz.StanowiskoPracownika.Id))
                                result.Add(prz.StanowiskoPracownika);
                        }
                    }
                    if (prz != null)
                    {
                        // A norm whose TrybPrzydzielania is not Domyslnie replaces all three
                        // caller defaults together. Na3miejsce means front placement,
                        // WedlugTerminu means due-date order and WedlugMaszyny means machine
                        // grouping, and the two flags not chosen become false.
                        bool naPoczatek = (poz.NormaProdukcji != null && poz.NormaProdukcji.TrybPrzydzielania != TrybAutoPrzydzielania.Domyslnie) ? (poz.NormaProdukcji.TrybPrzydzielania == TrybAutoPrzydzielania.Na3miejsce): domyslnieNaPoczatek;
                        bool wgTerminu = (poz.NormaProdukcji != null && poz.NormaProdukcji.TrybPrzydzielania != TrybAutoPrzydzielania.Domyslnie) ? poz.NormaProdukcji.TrybPrzydzielania == TrybAutoPrzydzielania.WedlugTerminu : domyslnieWgTerminu;
                        bool wgMaszyny = (poz.NormaProdukcji != null && poz.NormaProdukcji.TrybPrzydzielania != TrybAutoPrzydzielania.Domyslnie) ? poz.NormaProdukcji.TrybPrzydzielania == TrybAutoPrzydzielania.WedlugMaszyny : domyslnieWgMaszyny;
                        // Placing by due date always starts from the front of the queue, because
                        // the later walk only moves forward from there. A line whose assignment
                        // cannot be stored ends the run with false; lines assigned before it stay.
                        if (!WstawNowyPrzydzial(prz, wgTerminu ? true : naPoczatek, wgTerminu, wgMaszyny, false))
                        {
                            listaStanowisk = null;
                            return false;
                        }
                    }
                }
                // DistinctBy keeps one station per Id in the returned array.
                listaStanowisk = result.DistinctBy(x => x.Id).ToArray();
                return true;
            }
            catch (Exception e)
            {
                // The failure goes to the service log, marked DoWyslania, with the comma-joined
                // line Ids and the exception message, and the result is then false.
                new LogSerwisowy(this, BazaMagazyn, BazaKadry, null)
                {
                    Id = 0,
                    Data = CzasSerwera(false),
                    Nazwa = "ERROR AutomatyczniePrzydziel",
                    Opis = string.Join(",", pozycje.Select(p => p.Id.ToString()).ToArray()) + ": " + e.Message.NaString(),
                    Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                    Serwisant = null,
                    Status = StatusLoguSerwisowego.DoWyslania
                }.Zapisz(null, false);
                listaStanowisk = null;
                return false;
            }
            finally
            {
                // Runs on success, on a false return and on an exception alike.
                foreach (var poz in pozycje)
                    Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry, TypObiektu.Harmonogram_NowyPrzydzial, poz.Id, user);
            }
        }
        /// <summary>
        /// Numbers, stores and positions one new assignment in its worker station's queue. It
        /// returns false if the min or max number cannot be read, the save fails or anything
        /// throws. With naPoczatek the number goes below the current first, otherwise above the
        /// current last.
        /// </summary>
        public bool WstawNowyPrzydzial(Przydział nowy, bool naPoczatek, bool wgTerminu, bool wgMasyznyIstanu, bool naSamPoczatek)
        {
            try
            {
                int num = 1;
                int maxNum = -1;
                int minNum = -1;
                // Only the bound needed for the chosen end is read: the maximum when appending,
                // the minimum when placing at the front. A failed read returns false before
                // anything is saved.
                if (!naPoczatek && Przydział.Wczytaj_MaxNumerWgStanowiskoPracownika(out maxNum, this, BazaMagazyn, BazaKadry, nowy.StanowiskoPracownika_Id) || naPoczatek && Przydział.Wczytaj_MinNumerWgStanowiskoPracownika(out minNum, this, BazaMagazyn, BazaKadry, nowy.StanowiskoPracownika_Id))
                {
                    if (!naPoczatek)
                    {
                        // A maxNum not above 0 gives 1, and a maximum of 7 gives 8.
                        if (maxNum > 0)
                        {
                            num = maxNum + 1;
                        }
                        else
                            num = 1;
                    }
                    if (naPoczatek)
                    {
                        // One below the current minimum, so a minimum of 1 gives 0 and a minimum
                        // of -3 gives -4, which means numbers can become negative.
                        num = minNum - 1;
                    }
                    nowy.NumerPorzadkowy = num;
                    // Norm, manual time and preparation kind are taken again from the line,
                    // overriding what the caller set. Id 0 and the server time as start are set
                    // before saving.
                    nowy.NormaProdukcji = nowy.PozycjaZlecenia.NormaProdukcji;
                    nowy.Czas_z_reki = nowy.PozycjaZlecenia.Czas_z_reki;
                    nowy.RodzajPrzygotowania_z_reki = nowy.PozycjaZlecenia.RodzajPrzygotowania_z_reki;
                    nowy.Id = 0;
                    nowy.DataStartu = CzasSerwera(false);
                    if (nowy.Zapisz(this, true))
                    {
                        // Without any placement option, the assignment stays where its number put
                        // it, at the end of the queue.
                        if (!wgTerminu && !naPoczatek && !wgMasyznyIstanu)
                            return true;
                        Przydział old;
                        Przydział slv;
                        if (naPoczatek)
                        {
                            // Two single steps from the front make the assignment third, while
                            // naSamPoczatek keeps it first. AutomatyczniePrzydziel passes false.
                            if (!naSamPoczatek)
                            {
                                PrzesunPrzydzial(nowy.Id, 1, out old, out slv, false);
                                PrzesunPrzydzial(nowy.Id, 1, out old, out slv, false);
                            }
                            System.DateTime terminNowego = nowy.PozycjaZlecenia.TerminRealizacji();
                            // Steps one place at a time with +1 while moves succeed, and stops
                            // once the passed assignment (old) is due on the same day or later,
                            // stepping back one. Example: with due days 3, 5 and 9 after its start
                            // place and a new date of 6, it passes 3 and 5, then 9 triggers the
                            // step back, leaving it between 5 and 9. Only dates are compared, not
                            // times.
                            if (wgTerminu)
                            {
                                while (PrzesunPrzydzial(nowy.Id, 1, out old, out slv, false))
                                {
                                    if (old.PozycjaZlecenia.TerminRealizacji().Date >= terminNowego.Date)
                                    {
                                        PrzesunPrzydzial(nowy.Id, -1, out old, out slv, false);
                                        break;
                                    }
                                }
                            }
                            // The front path returns true even when a move fails, and it never
                            // applies machine grouping.
                            return true;
                        }
                        Przydział[] duplikaty;
                        // Reached when not placing at the front and either wgTerminu or
                        // wgMasyznyIstanu is set, and both cases use the grouping below. Grouping
                        // needs a norm on the new assignment and a readable list of the station's
                        // active assignments. Otherwise the assignment stays last and the result
                        // is still true.
                        if (nowy.NormaProdukcji != null && Przydział.Wczytaj_WgStanowiskoPracownikaAktywne(out duplikaty, this, BazaMagazyn, BazaKadry, nowy.StanowiskoPracownika_Id, null))
                        {
                            duplikaty = duplikaty.Where(p => p.Akordowy == nowy.Akordowy && p.Id != nowy.Id && p.NormaProdukcji != null).ToArray();
                            if (duplikaty.Count() > 0)
                            {
                                // Machine states are compared by the text before the first '-',
                                // trimmed, so "X-1" and "X - 2" both match as "X". If no other
                                // assignment of the same Akordowy kind matches, the new one stays
                                // last.
                                if (duplikaty.Count(p => p.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() == nowy.NormaProdukcji.StanMaszyny.Split('-')[0].Trim()) > 0)
                                {
                                    // Moves with -1 until the passed assignment has the same
                                    // machine state, then steps back one, so the new assignment
                                    // sits right after the last member of that group. A failed
                                    // move ends the walk where it stands.
                                    while (PrzesunPrzydzial(nowy.Id, -1, out old, out slv, false))
                                    {
                                        if (old.NormaProdukcji != null && old.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() == nowy.NormaProdukcji.StanMaszyny.Split('-')[0].Trim())
                                        {
                                            PrzesunPrzydzial(nowy.Id, 1, out old, out slv, false);
                                            // If that neighbour has the same IdTw_Sub, the
                                            // position is final.
                                            if (old.PozycjaZlecenia.IdTw_Sub == nowy.PozycjaZlecenia.IdTw_Sub)
                                                break;
                                            // Otherwise, when some same-kind assignment shares
                                            // IdTw_Sub, it keeps moving with -1 through the group
                                            // until it meets one with no norm, another machine
                                            // state or the same IdTw_Sub, then steps back one. It
                                            // therefore lands right after its IdTw_Sub neighbour
                                            // or at the start of the group.
                                            if (duplikaty.Count(p => p.PozycjaZlecenia.IdTw_Sub == nowy.PozycjaZlecenia.IdTw_Sub) > 0)
                                            {
                                                while (PrzesunPrzydzial(nowy.Id, -1, out old, out slv, false))
                                                {
                                                    if (old.NormaProdukcji == null || old.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() != nowy.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() || old.PozycjaZlecenia.IdTw_Sub == nowy.PozycjaZlecenia.IdTw_Sub)
                                                    {
                                                        PrzesunPrzydzial(nowy.Id, 1, out old, out slv, false);
                                                        break;
                                                    }
                                                }
                                            }
                                            // Whichever inner path ran, the outer walk ends at the
                                            // first matching machine state.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // Once saved, the result is true however the grouping turned out.
                        return true;
                    }
                    // The save failed, so no move is made.
                    return false;
                }
                else
                    return false;
            }
            catch
            {
                // Any exception returns false without logging, such as a null StanMaszyny reaching
                // Split during the comparisons.
                return false;
            }
        }

        /// <summary>
        /// Saves only the estimated start and end (SzacowanaDataOd, SzacowanaDataDo) of the given
        /// assignments, all in one transaction. An empty list saves nothing and succeeds.
        /// </summary>
        public bool ZapiszTylkoEstymacjePrzydzialow(Przydział[] przydzialy)
        {
            // A null array is treated like an empty one.
            if (przydzialy == null || przydzialy.Length == 0) return true;
            // One UPDATE per assignment keyed by Id, with a missing estimate written as NULL. All
            // updates run in one Serializable transaction, and the method returns the result of
            // Transakcja.
            return Baza.Transakcja(przydzialy.Select(p => new adBaza.Zapytanie(
                    @"UPDATE _produkcjaGT_Przydzial SET SzacowanaDataOd = @od, SzacowanaDataDo = @do WHERE Id = @id",
                    new SqlParameter("@od", p.SzacowanaDataOd.HasValue ? (object)p.SzacowanaDataOd.Value : DBNull.Value),
                    new SqlParameter("@do", p.SzacowanaDataDo.HasValue ? (object)p.SzacowanaDataDo.Value : DBNull.Value),
                    new SqlParameter("@id", p.Id))).ToArray(),
                System.Data.IsolationLevel.Serializable, "Produkcja", new adBaza.Odpowiedz());
        }
    }
}
