/*
 * Reorders and withdraws production assignments (Przydział) stored in the production database.
 * PrzesunPrzydzial loads one assignment, accepts it only in a queued, to-prepare or
 * partly-prepared status (plain or piecework), gathers the other assignments of the same worker
 * station and swaps NumerPorzadkowy values with neighbours, saving each changed pair.
 * ZabierzPrzydzial marks an assignment Usuniety after checks that depend on whether it needs
 * preparation, then deletes its rejects and pallets and clears any pairing on both sides. Both
 * methods report failure through a false return with null out values or an error text, and catch
 * every exception instead of letting it propagate.
 */
using tordeTo;
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolki;
using adLicencja;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace adBazaProdukcja
{
    public partial class BazaProdukcji
    {
        //-----------------------------------------------------------------------------------------------------------------------------
        #region PRZYDZIAŁY old

        public bool PrzesunPrzydzial(int id_przydzialu, int kierunek, out Encje.Przydział zamieniany, out Encje.Przydział tenPrzydzial, bool max3miejsce = false)
        {
            //kierunek = -2 przesuwanie o wszystkie pozycje w górę (przy max3miejsce = true najwyżej na 3. miejsce)
            try
            {
                // Every exit path, the catch included, assigns both out parameters; on any failure
                // both are null, so a caller never receives one half of a swapped pair.
                Encje.Przydział przydzial;

                // A failed load, for example an unknown id, ends the call at once with false.
                if (!Encje.Przydział.Wczytaj(out przydzial, this, BazaMagazyn, BazaKadry, id_przydzialu))
                {
                    zamieniany = null;
                    tenPrzydzial = null;
                    return false;
                }
                // Only these six statuses can be reordered; an assignment in any other status
                // returns false before any sibling list is read.
                if (przydzial.StatusPrzydzialu != StatusPrzydzialu.W_kolejce && przydzial.StatusPrzydzialu != StatusPrzydzialu.DoPrzygotowania && przydzial.StatusPrzydzialu != StatusPrzydzialu.PrzygotowaneCzesciowo && przydzial.StatusPrzydzialu != StatusPrzydzialu.Akord_W_kolejce && przydzial.StatusPrzydzialu != StatusPrzydzialu.Akord_DoPrzygotowania && przydzial.StatusPrzydzialu != StatusPrzydzialu.Akord_PrzygotowaneCzesciowo)
                {
                    zamieniany = null;
                    tenPrzydzial = null;
                    return false;
                }

                Encje.Przydział[] przydzialy;
                // For a station with role Pracownik only assignments of the same kind (piecework
                // or not, per Akordowy) are reordered against each other; for any other role both
                // lists are merged, so a move may swap with an assignment of the other kind.
                if (przydzial.StanowiskoPracownika.Rola == Rola.Pracownik)
                {
                    if (!przydzial.Akordowy)
                    {
                        if (!Encje.Przydział.Wczytaj_WgStanowiskoPracownikaStatusWkolejceDoPrzygotowaniaPrzygotowaneCzesciowo(out przydzialy, this, BazaMagazyn, BazaKadry, przydzial.StanowiskoPracownika_Id))
                        {
                            zamieniany = null;
                            tenPrzydzial = null;
                            return false;
                        }
                    }
                    else
                    {
                        if (!Encje.Przydział.Wczytaj_WgStanowiskoPracownikaStatusAkordoweWkolejceDoPrzygotowaniaPrzygotowaneCzesciowo(out przydzialy, this, BazaMagazyn, BazaKadry, przydzial.StanowiskoPracownika_Id))
                        {
                            zamieniany = null;
                            tenPrzydzial = null;
                            return false;
                        }
                    }
                }
                else
                {
                    Encje.Przydział[] przydz1;
                    if (!Encje.Przydział.Wczytaj_WgStanowiskoPracownikaStatusWkolejceDoPrzygotowaniaPrzygotowaneCzesciowo(out przydz1, this, BazaMagazyn, BazaKadry, przydzial.StanowiskoPracownika_Id))
                    {
                        zamieniany = null;
                        tenPrzydzial = null;
                        return false;
                    }
                    Encje.Przydział[] przydz2;
                    if (!Encje.Przydział.Wczytaj_WgStanowiskoPracownikaStatusAkordoweWkolejceDoPrzygotowaniaPrzygotowaneCzesciowo(out przydz2, this, BazaMagazyn, BazaKadry, przydzial.StanowiskoPracownika_Id))
                    {
                        zamieniany = null;
                        tenPrzydzial = null;
                        return false;
                    }

                    // The merged list is unordered here; every direction below filters and sorts
                    // it by NumerPorzadkowy before picking a neighbour.
                    List<Encje.Przydział> l = new List<Encje.Przydział>(przydz1);
                    l.AddRange(przydz2);
                    przydzialy = l.ToArray();
                }

                // kierunek -1 swaps with the nearest assignment above: the lower numbers are
                // sorted ascending and the last one is taken. Example: siblings numbered 3, 5 and
                // 8 with this one at 8 give {3, 5}; the one at 5 gets 8 and this one gets 5. With
                // nothing above, no branch matches and the call ends at the final false.
                if (kierunek == -1)
                {
                    //góra
                    przydzialy = przydzialy.Where(p => p.NumerPorzadkowy < przydzial.NumerPorzadkowy).OrderBy(x => x.NumerPorzadkowy).ToArray();
                    if (przydzialy.Count() > 0)
                    {
                        Encje.Przydział prz = przydzialy.Last();
                        int t = prz.NumerPorzadkowy;
                        prz.NumerPorzadkowy = przydzial.NumerPorzadkowy;
                        przydzial.NumerPorzadkowy = t;
                        zamieniany = prz;

                        // Both records must save; && skips the second save when the first one
                        // fails, and the call then returns false with both outs null.
                        if (prz.ZapiszTylkoNumerPorzadkowy(this) && przydzial.ZapiszTylkoNumerPorzadkowy(this))
                        {
                            tenPrzydzial = przydzial;
                            return true;
                        }
                        else
                        {
                            zamieniany = null;
                            tenPrzydzial = null;
                            return false;
                        }
                    }
                }
                // kierunek 1 mirrors -1: higher numbers sorted ascending, the first is the nearest
                // below and the two numbers are swapped.
                if (kierunek == 1)
                {
                    //dół
                    przydzialy = przydzialy.Where(p => p.NumerPorzadkowy > przydzial.NumerPorzadkowy).OrderBy(x => x.NumerPorzadkowy).ToArray();
                    if (przydzialy.Count() > 0)
                    {
                        Encje.Przydział prz = przydzialy.First();
                        int t = prz.NumerPorzadkowy;
                        prz.NumerPorzadkowy = przydzial.NumerPorzadkowy;
                        przydzial.NumerPorzadkowy = t;
                        zamieniany = prz;

                        if (prz.ZapiszTylkoNumerPorzadkowy(this) && przydzial.ZapiszTylkoNumerPorzadkowy(this))
                        {
                            tenPrzydzial = przydzial;
                            return true;
                        }
                        else
                        {
                            zamieniany = null;
                            tenPrzydzial = null;
                            return false;
                        }
                    }
                }
                // kierunek -2 moves the assignment up one swap at a time. Reusing the already
                // filtered array works because each swap lowers this assignment's number, so the
                // next set of lower numbers is a subset of the previous one. With max3miejsce it
                // stops once two remain above. Example: this one at 9, others 1, 2, 4, 7: swap
                // with 7 (now 7), swap with 4 (now 4), then {1, 2} has two items and the loop
                // stops with it third.
                if (kierunek == -2)
                {
                    //góra max3
                    zamieniany = null;
                    // zamieniany ends as the last assignment swapped, or null when no swap
                    // happened; the method still returns true in that case.
                    do
                    {
                        przydzialy = przydzialy.Where(p => p.NumerPorzadkowy < przydzial.NumerPorzadkowy).OrderBy(x => x.NumerPorzadkowy).ToArray();
                        if ((!max3miejsce && przydzialy.Count() > 0) || (max3miejsce && przydzialy.Count() > 2))
                        {
                            Encje.Przydział prz = przydzialy.Last();
                            int t = prz.NumerPorzadkowy;
                            prz.NumerPorzadkowy = przydzial.NumerPorzadkowy;
                            przydzial.NumerPorzadkowy = t;
                            zamieniany = prz;

                            // A failed save inside the loop stops at once; swaps saved in earlier
                            // passes are not undone.
                            if (!prz.ZapiszTylkoNumerPorzadkowy(this) || !przydzial.ZapiszTylkoNumerPorzadkowy(this))
                            {
                                zamieniany = null;
                                tenPrzydzial = null;
                                return false;
                            }
                        }
                    } while (!max3miejsce && przydzialy.Count() > 0 || max3miejsce && przydzialy.Count() > 2);
                    tenPrzydzial = przydzial;
                    return true;
                }
                // kierunek 2 moves the assignment to the end by swapping with the next one below
                // until none remains; already last means no swap, zamieniany stays null and true
                // is returned.
                if (kierunek == 2)
                {
                    //dół na koniec
                    zamieniany = null;
                    do
                    {
                        przydzialy = przydzialy.Where(p => p.NumerPorzadkowy > przydzial.NumerPorzadkowy).OrderBy(x => x.NumerPorzadkowy).ToArray();
                        if (przydzialy.Count() > 0)
                        {
                            Encje.Przydział prz = przydzialy.First();
                            int t = prz.NumerPorzadkowy;
                            prz.NumerPorzadkowy = przydzial.NumerPorzadkowy;
                            przydzial.NumerPorzadkowy = t;
                            zamieniany = prz;

                            if (!prz.ZapiszTylkoNumerPorzadkowy(this) || !przydzial.ZapiszTylkoNumerPorzadkowy(this))
                            {
                                zamieniany = null;
                                tenPrzydzial = null;
                                return false;
                            }
                        }
                    } while (przydzialy.Count() > 0);
                    tenPrzydzial = przydzial;
                    return true;
                }

                // Reached for any kierunek other than -2 and 2 when no swap happened: an unknown
                // value, or -1 or 1 with no neighbour in that direction.
                zamieniany = null;
                tenPrzydzial = null;
                return false;
            }
            catch
            {
                // Any exception, including one from loading or saving, is swallowed and reported
                // only as false with both outs null.
                zamieniany = null;
                tenPrzydzial = null;
                return false;
            }
        }

        /// <summary>
        /// Withdraws an assignment by setting its status to Usuniety; returns true with an empty
        /// err on success, otherwise false with a message in err.
        /// </summary>
        public bool ZabierzPrzydzial(out string err, int przydzial_id, Encje.Uzytkownik WybranyUżytkownik, bool serie, bool pytajKierownika)
        {
            try
            {
                Encje.Przydział przydzial;
                // A failed load goes to the final else with a read-error message; nothing has been
                // locked at that point.
                if (Encje.Przydział.Wczytaj(out przydzial, this, BazaMagazyn, BazaKadry, przydzial_id))
                {

                    // The assignment needs preparation when its kind is one of Wymaga,
                    // WymagaBezMM, WymagaProste or WymagaProsteBezMM, taken from
                    // NormaProdukcji.RodzajPrzygotowania when a norm exists and from
                    // RodzajPrzygotowania_z_reki otherwise. Because && binds tighter than ||, each
                    // null check pairs only with its own comparison.
                    if (przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga || przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM || przydzial.NormaProdukcji == null && przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga || przydzial.NormaProdukcji == null && przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM || przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste || przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM || przydzial.NormaProdukcji == null && przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste || przydzial.NormaProdukcji == null && przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)
                    {
                        // An assignment that needs preparation can be withdrawn only in one of
                        // these six statuses; any other status returns the status message without
                        // taking a lock.
                        if (przydzial.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania || przydzial.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo || przydzial.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_DoPrzygotowania || przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo || przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce)
                        {
                            bool ok;
                            Encje.Blokada blo;
                            // ZalozBlokade returns false on an error; ok false means another user
                            // already holds the lock, and blo then names that user and the time
                            // shown in the message. Every exit of this branch after a successful
                            // lock releases it with ZdejmijBlokade.
                            if (!Encje.Blokada.ZalozBlokade(out ok, out blo, this, BazaMagazyn, BazaKadry, TypObiektu.Przydzial, przydzial.Id, WybranyUżytkownik))
                            {
                                err = "Błąd zakładania blokady na przydziale";
                                return false;
                            }
                            else if (!ok)
                            {
                                err = "Nie można edytować tego przygotowania do produkcji ponieważ inny użytkownik właśnie je modyfikuje: " +
                                     blo.Użytkownik.NaString() + " od: " + blo.Data.DataTimePL();
                                return false;
                            }

                            // With no stock movements the only remaining condition is that no
                            // pallet is active.
                            if (przydzial.RuchyMagazynowe.Count == 0)
                            {
                                if (przydzial.Palety.Count(x => x.Status == StatusPalety.Aktywna) == 0)
                                {
                                    #region

                                    // The status is saved first; rejects and pallets are deleted
                                    // only after that save succeeds, and a failed save leaves them
                                    // untouched.
                                    przydzial.StatusPrzydzialu = StatusPrzydzialu.Usuniety;
                                    if (przydzial.ZapiszTylkoStatus(this))
                                    {
                                        foreach (Encje.OdrzutProdukcji odrzut in przydzial.OdrzutyProdukcji)
                                        {
                                            OdrzutProdukcji.Usun(this, odrzut.Id);
                                        }
                                        przydzial.OdrzutyProdukcji = null;
                                        // All pallets are deleted here, since the check above
                                        // guarantees none of them is active.
                                        foreach (Paleta paleta in przydzial.Palety)
                                        {
                                            Paleta.Usun(this, BazaMagazyn, BazaKadry, paleta.Id);
                                        }
                                        przydzial.Palety = null;

                                        // The pairing is cleared on both assignments, the partner
                                        // first, so neither keeps pointing at the other.
                                        if (przydzial.Sparowany != null)
                                        {
                                            przydzial.Sparowany.Sparowany = null;
                                            przydzial.Sparowany.ZapiszTylkoSparowany(null);
                                            przydzial.Sparowany = null;
                                            przydzial.ZapiszTylkoSparowany(null);
                                        }

                                        Encje.Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry, TypObiektu.Przydzial, przydzial.Id, WybranyUżytkownik);

                                        err = "";
                                        return true;
                                    }
                                    else
                                    {
                                        Encje.Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry, TypObiektu.Przydzial, przydzial.Id, WybranyUżytkownik);

                                        err = "Błąd zapisu danych w bazie Produkcji GT";
                                        return false;
                                    }

                                    #endregion
                                }
                                else
                                {
                                    Encje.Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry, TypObiektu.Przydzial, przydzial.Id, WybranyUżytkownik);

                                    err = "Nie można usunąć Przydziału produkcji ponieważ posiada on wyprodukowane i aktywne Palety/Serie.";
                                    return false;
                                }
                            }
                            else
                            {
                                // pyt starts true and turns false when some component is
                                // unbalanced. For each component of the product (from Skladniki
                                // with the norm and Buffor), the accepted issues to production,
                                // plain and excess, are summed and compared with the accepted
                                // receipts from production. Example: 10 issued plus 2 excess
                                // against 12 returned is balanced; against 10 returned it is not.
                                // If PobierzTowar fails the check is skipped and pyt stays true.
                                bool pyt = true;

                                tordeTo.Encje.ITowarERP tw;
                                if (BazaMagazyn.Towary.PobierzTowar(out tw, out err, przydzial.PozycjaZlecenia.IdTw_Sub))
                                {
                                    tordeTo.Encje.ISkladnikERP[] wszystkieSkladniki = BazaSubiektExt.Skladniki(tw, przydzial.NormaProdukcji, przydzial.Buffor);
                                    foreach (tordeTo.Encje.ISkladnikERP skl in wszystkieSkladniki)
                                    {
                                        if (przydzial.RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję) && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc)
                                       != przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == skl.SkladnikKompletu_Id).Sum(p => p.Ilosc))
                                        {
                                            pyt = false;
                                            break;
                                        }
                                    }
                                }

                                if (!pyt)
                                {
                                    // Only when pytajKierownika is set and the selected user has
                                    // role Kierownik can an unbalanced assignment still be
                                    // withdrawn, by answering Yes in a modal dialog that blocks
                                    // until answered; otherwise the call ends with the message
                                    // about zeroing issues through returns from production.
                                    if (pytajKierownika && WybranyUżytkownik != null && WybranyUżytkownik.Rola == Rola.Kierownik)
                                    {
                                        var q = System.Windows.Forms.MessageBox.Show("Wybrany Przydział posiada wydania na produkcję, które nie są rozliczone. Usunięcie Przydziału może spowodować niespójność stanów magazynowych. Kontynuować?", "Nierozliczone wydania magazynowe", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                                        if (q == System.Windows.Forms.DialogResult.Yes)
                                            pyt = true;
                                    }
                                }

                                if (pyt)
                                {
                                    // Past the stock check the same rule as without movements
                                    // applies: any active pallet blocks the withdrawal.
                                    if (przydzial.Palety.Count(x => x.Status == StatusPalety.Aktywna) == 0)
                                    {
                                        #region

                                        przydzial.StatusPrzydzialu = StatusPrzydzialu.Usuniety;
                                        if (przydzial.ZapiszTylkoStatus(this))
                                        {
                                            foreach (Encje.OdrzutProdukcji odrzut in przydzial.OdrzutyProdukcji)
                                            {
                                                OdrzutProdukcji.Usun(this, odrzut.Id);
                                            }
                                            przydzial.OdrzutyProdukcji = null;
                                            foreach (Paleta paleta in przydzial.Palety)
                                            {
                                                Paleta.Usun(this, BazaMagazyn, BazaKadry, paleta.Id);
                                            }
                                            przydzial.Palety = null;

                                            if (przydzial.Sparowany != null)
                                            {
                                                przydzial.Sparowany.Sparowany = null;
                                                przydzial.Sparowany.ZapiszTylkoSparowany(null);
                                                przydzial.Sparowany = null;
                                                przydzial.ZapiszTylkoSparowany(null);
                                            }

                                            Encje.Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry, TypObiektu.Przydzial, przydzial.Id, WybranyUżytkownik);

                                            err = "";
                                            return true;
                                        }
                                        else
                                        {
                                            Encje.Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry, TypObiektu.Przydzial, przydzial.Id, WybranyUżytkownik);

                                            err = "Błąd zapisu danych w bazie Produkcji GT";
                                            return false;
                                        }

                                        #endregion
                                    }
                                    else
                                    {
                                        Encje.Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry, TypObiektu.Przydzial, przydzial.Id, WybranyUżytkownik);

                                        err = "Nie można usunąć Przydziału produkcji ponieważ posiada on wyprodukowane i aktywne Palety/Serie.";
                                        return false;
                                    }
                                }
                                else
                                {
                                    Encje.Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry, TypObiektu.Przydzial, przydzial.Id, WybranyUżytkownik);

                                    err = "Usunąć można tylko przydział, który ma wyzerowane wydania magazynowe przy pomocy zwrotów z produkcji";
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            err = "Usunąć można tylko przydział, który ma status: Do przygotowania, Przygotowane częściowo, W kolejce";
                            return false;
                        }
                    }
                    else
                    {
                        // An assignment that needs no preparation can be withdrawn only from
                        // W_kolejce or Akord_W_kolejce. This path takes no lock.
                        if (przydzial.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce)
                        {
                            // Any active pallet blocks the withdrawal, as on the other paths.
                            if (przydzial.Palety.Count(x => x.Status == StatusPalety.Aktywna) == 0)
                            {
                                #region

                                przydzial.StatusPrzydzialu = StatusPrzydzialu.Usuniety;
                                if (przydzial.ZapiszTylkoStatus(this))
                                {
                                    foreach (Encje.OdrzutProdukcji odrzut in przydzial.OdrzutyProdukcji)
                                    {
                                        OdrzutProdukcji.Usun(this, odrzut.Id);
                                    }
                                    przydzial.OdrzutyProdukcji = null;
                                    // Only pallets whose Ilosc equals the value
                                    // IloscPozostalaBezDokNULL returns for the serie flag are
                                    // deleted; the others stay stored, although the in-memory
                                    // collection is then set to null.
                                    foreach (Paleta paleta in przydzial.Palety.Where(x => x.Ilosc == x.IloscPozostalaBezDokNULL(serie)))
                                    {
                                        Paleta.Usun(this, BazaMagazyn, BazaKadry, paleta.Id);
                                    }
                                    przydzial.Palety = null;

                                    if (przydzial.Sparowany != null)
                                    {
                                        przydzial.Sparowany.Sparowany = null;
                                        przydzial.Sparowany.ZapiszTylkoSparowany(null);
                                        przydzial.Sparowany = null;
                                        przydzial.ZapiszTylkoSparowany(null);
                                    }

                                    err = "";
                                    return true;
                                }
                                else
                                {
                                    err = "Błąd zapisu danych w bazie Produkcji GT";
                                    return false;
                                }

                                #endregion
                            }
                            else
                            {
                                Encje.Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry, TypObiektu.Przydzial, przydzial.Id, WybranyUżytkownik);

                                err = "Nie można usunąć Przydziału produkcji ponieważ posiada on wyprodukowane i aktywne Palety/Serie.";
                                return false;
                            }
                        }
                        else
                        {
                            // Any other status is refused here before anything is changed.
                            err = "Usunąć można tylko przydział, który ma status: W kolejce";
                            return false;
                        }
                    }
                }
                else
                {
                    // The assignment could not be loaded, so nothing was locked or changed.
                    err = "Błąd wczytywania danych z bazy danych Produkcji GT";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The lock is released by przydzial_id because the loaded assignment may not exist
                // when the exception occurs; err carries the exception text behind a prefix.
                Encje.Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry, TypObiektu.Przydzial, przydzial_id, WybranyUżytkownik);

                err = "Błąd: " + ex.Message;
                return false;
            }
        }
        #endregion
        //-----------------------------------------------------------------------------------------------------------------------------
    }
}
