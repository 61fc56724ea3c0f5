/*
 * Implements the schedule control's actions on a single assignment (Przydział): moving it in its
 * queue, deleting it, and toggling its release flag, plus two menu handlers that expand the tree
 * and rebuild the schedule. The four move helpers share one status guard and differ only in the
 * step value, and for the start move the max3miejsce option, that they pass to
 * Program.BazaProdukcji.PrzesunPrzydzial. Deletion asks the user to confirm, removes the
 * assignment, then offers to remove linked sets on the same station and the paired assignment,
 * each under a record lock. The refresh handler replaces generatorBloczkow, whose buffers Usuń
 * reads, before it rebuilds the schedule and clears the user's session locks.
 */
using soldeRio;
using adBazaProdukcja.Encje;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adWspolne;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class Z_Harmonogram30 : UserControl, Produkcja.Interfejs.Kontrolki.IZakladkaNV
    {
        /// <summary>
        /// Passes 2 as the step to PrzesunPrzydzial. Returns true only when p passes the status
        /// guard and the database call succeeds; the two assignments reported by that call come
        /// back as docelony and tenPrzydzial. In every other case both outs are null.
        /// </summary>
        private bool PrzesuńNaKoniec(Przydział p, out Przydział docelony, out Przydział tenPrzydzial)
        {
            Przydział docelPrzydzial, tenPrzyd;
            // The guard rejects a null p and the statuses Akceptacja_Dyrektora, Zakończone,
            // PrzygotowaneCzesciowo and W_tolku, so those assignments never reach the database
            // call.
            if (p != null && (p.StatusPrzydzialu != StatusPrzydzialu.Akceptacja_Dyrektora && p.StatusPrzydzialu != StatusPrzydzialu.Zakończone && p.StatusPrzydzialu != StatusPrzydzialu.Zakończone && p.StatusPrzydzialu != StatusPrzydzialu.PrzygotowaneCzesciowo && p.StatusPrzydzialu != StatusPrzydzialu.W_tolku && p.StatusPrzydzialu != StatusPrzydzialu.Zakończone))
            {
                if (Program.BazaProdukcji.PrzesunPrzydzial(p.Id, 2, out docelPrzydzial, out tenPrzyd))
                {
                    docelony = docelPrzydzial;
                    tenPrzydzial = tenPrzyd;
                    return true;
                }
                else
                {
                    docelony = null;
                    tenPrzydzial = null;
                    return false;
                }
            }
            // Reached only when the guard rejects p. The out parameters must still be assigned
            // before returning.
            docelony = null;
            tenPrzydzial = null;
            return false;
        }
        /// <summary>
        /// Same contract as PrzesuńNaKoniec, but passes 1 as the step to PrzesunPrzydzial.
        /// </summary>
        private bool PrzesuńPóźniej(Przydział p, out Przydział docelony, out Przydział tenPrzydzial)
        {
            Przydział docelPrzydzial, tenPrzyd;
            if (p != null && (p.StatusPrzydzialu != StatusPrzydzialu.Akceptacja_Dyrektora && p.StatusPrzydzialu != StatusPrzydzialu.Zakończone && p.StatusPrzydzialu != StatusPrzydzialu.Zakończone && p.StatusPrzydzialu != StatusPrzydzialu.PrzygotowaneCzesciowo && p.StatusPrzydzialu != StatusPrzydzialu.W_tolku && p.StatusPrzydzialu != StatusPrzydzialu.Zakończone))
            {
                if (Program.BazaProdukcji.PrzesunPrzydzial(p.Id, 1, out docelPrzydzial, out tenPrzyd))
                {
                    docelony = docelPrzydzial;
                    tenPrzydzial = tenPrzyd;
                    return true;
                }
                else
                {
                    docelony = null;
                    tenPrzydzial = null;
                    return false;
                }
            }
            docelony = null;
            tenPrzydzial = null;
            return false;
        }
        /// <summary>
        /// Same contract as PrzesuńNaKoniec, but passes -1 as the step to PrzesunPrzydzial.
        /// </summary>
        private bool PrzesuńWcześniej(Przydział p, out Przydział docelony, out Przydział tenPrzydzial)
        {
            Przydział docelPrzydzial, tenPrzyd;
            if (p != null && (p.StatusPrzydzialu != StatusPrzydzialu.Akceptacja_Dyrektora && p.StatusPrzydzialu != StatusPrzydzialu.Zakończone && p.StatusPrzydzialu != StatusPrzydzialu.Zakończone && p.StatusPrzydzialu != StatusPrzydzialu.PrzygotowaneCzesciowo && p.StatusPrzydzialu != StatusPrzydzialu.W_tolku && p.StatusPrzydzialu != StatusPrzydzialu.Zakończone))
            {
                if (Program.BazaProdukcji.PrzesunPrzydzial(p.Id, -1, out docelPrzydzial, out tenPrzyd))
                {
                    docelony = docelPrzydzial;
                    tenPrzydzial = tenPrzyd;
                    return true;
                }
                else
                {
                    docelony = null;
                    tenPrzydzial = null;
                    return false;
                }
            }
            docelony = null;
            tenPrzydzial = null;
            return false;
        }
        /// <summary>
        /// Same contract as PrzesuńNaKoniec, but passes -2 as the step and forwards max3miejsce by
        /// name to PrzesunPrzydzial. Any other optional parameters of that call keep their
        /// defaults.
        /// </summary>
        private bool PrzesuńNaPoczątek(Przydział p, out Przydział docelony, out Przydział tenPrzydzial, bool max3miejsce)
        {
            Przydział docelPrzydzial, tenPrzyd;

            if (p != null && (p.StatusPrzydzialu != StatusPrzydzialu.Akceptacja_Dyrektora && p.StatusPrzydzialu != StatusPrzydzialu.Zakończone && p.StatusPrzydzialu != StatusPrzydzialu.Zakończone && p.StatusPrzydzialu != StatusPrzydzialu.PrzygotowaneCzesciowo && p.StatusPrzydzialu != StatusPrzydzialu.W_tolku && p.StatusPrzydzialu != StatusPrzydzialu.Zakończone))
            {
                if (Program.BazaProdukcji.PrzesunPrzydzial(p.Id, -2, out docelPrzydzial, out tenPrzyd, max3miejsce: max3miejsce))
                {
                    docelony = docelPrzydzial;
                    tenPrzydzial = tenPrzyd;
                    return true;
                }
                else
                {
                    docelony = null;
                    tenPrzydzial = null;
                    return false;
                }
            }
            docelony = null;
            tenPrzydzial = null;
            return false;
        }

        /// <summary>
        /// Deletes p after confirmation, then optionally deletes its linked sets and its paired
        /// assignment. p, its StanowiskoPracownika and PozycjaZlecenia.Zlecenie must be non-null,
        /// because they are read before any check. przeladujCalosc tells the caller whether the
        /// user answered Yes to removing a linked or paired assignment.
        /// </summary>
        private void Usuń(Przydział p, out bool przeladujCalosc)
        {
            przeladujCalosc = false;
            // The piece-rate (Akordowy) prompt omits the time range. For other assignments the
            // range runs from the earliest Data_Od to the latest Data_Do of the blocks. For
            // example, blocks 06:00–14:00 and 15:00–18:00 show 06:00 to 18:00, and "(---)" is
            // shown when there are no blocks. No is the default button, so pressing Enter cancels.
            if ((!p.Akordowy && System.Windows.Forms.MessageBox.Show(string.Format("Czy na pewno chcesz skasować przydział Pracownika [{0}] {1} od {2} do {3} dla Zlecenia numer {4} ?", p.StanowiskoPracownika.Nazwa, p.StanowiskoPracownika.Pracownik != null ? p.StanowiskoPracownika.Pracownik.ToString() : p.StanowiskoPracownika.Rola == Rola.Brygadzista ? "(na brygadzie)" : "---", p.Bloczki.Count() > 0 ? p.Bloczki.OrderBy(b => b.Data_Od).First().Data_Od.ToString("dd.MM.yyyy HH:mm") : "(---)", p.Bloczki.Count() > 0 ? p.Bloczki.OrderByDescending(b => b.Data_Do).First().Data_Do.ToString("dd.MM.yyyy HH:mm") : "(---)", p.PozycjaZlecenia.Zlecenie.Nazwa), Ustawienia.Handler.NazwaAplikacji, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) || p.Akordowy && System.Windows.Forms.MessageBox.Show(string.Format("Czy na pewno chcesz skasować przydział Pracownika [{0}] {1} dla Zlecenia numer {2} ?", p.StanowiskoPracownika.Nazwa, p.StanowiskoPracownika.Pracownik != null ? p.StanowiskoPracownika.Pracownik.ToString() : p.StanowiskoPracownika.Rola == Rola.Brygadzista ? "(na brygadzie)" : "---", p.PozycjaZlecenia.Zlecenie.Nazwa), Ustawienia.Handler.NazwaAplikacji, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                string komunikat;
                // Only p itself is deleted here, without taking a lock. Linked deletions below
                // happen only if this call succeeds.
                if (!Program.BazaProdukcji.ZabierzPrzydzial(out komunikat, p.Id, Ustawienia.Handler.WybranyUżytkownik, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii, true))
                {
                    // komunikat carries the database's reason and is appended to the message.
                    MessageBox.Show("Usunięcie przydziału nie jest możliwe. " + komunikat, Ustawienia.Handler.NazwaAplikacji, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // czy skasowano komplet powiązany (głowica)  - też wtedy skasuj to co powiązane (komplety)
                    if (p.NormaProdukcji != null && p.NormaProdukcji.PowiazaneKomplety.Count(x => x.RodzajPowiazania == RodzajPowiazania.Skojarzony) > 0
                        && p.StanowiskoPracownika != null && (p.StanowiskoPracownika.Rola == Rola.Pracownik || p.StanowiskoPracownika.Rola == Rola.Brygadzista))
                    {
                        bool blad;
                        // Reloads the station's whole assignment list with odNowa set to true. A
                        // worker station uses the station buffer, and a brigade uses the brigade
                        // buffer. The blad flag is not read afterwards.
                        Przydział[] wszystkiePrzydziały = p.StanowiskoPracownika.Rola == Rola.Pracownik ? generatorBloczkow.Buffor_przydzialyStanowisk(out blad, p.StanowiskoPracownika.Id, odNowa: true, p1: null, p2: null, okno: this.FindForm())
                            : generatorBloczkow.Buffor_przydzialyBrygad(out blad, p.StanowiskoPracownika.Id, odNowa: true, p1: null, p2: null);
                        foreach (var pz in wszystkiePrzydziały)
                        {
                            // Considers only other assignments of the same order on the same
                            // station. The status test that follows passes when the status is
                            // neither Akceptacja_Dyrektora nor Zakończone, or when it is
                            // DoPrzygotowania.
                            if (pz.Id != p.Id && pz.PozycjaZlecenia.Zlecenie_Id == p.PozycjaZlecenia.Zlecenie_Id && pz.StanowiskoPracownika_Id == p.StanowiskoPracownika.Id)
                            {
                                // jeżeli stan przydziału pozwala na kasowanie
                                if (pz.StatusPrzydzialu != StatusPrzydzialu.Akceptacja_Dyrektora && pz.StatusPrzydzialu != StatusPrzydzialu.Zakończone && pz.StatusPrzydzialu != StatusPrzydzialu.Zakończone && pz.StatusPrzydzialu != StatusPrzydzialu.Zakończone && pz.StatusPrzydzialu != StatusPrzydzialu.Zakończone || pz.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania)
                                {
                                    // jeżeli to przydział w kolejce dla danumgo stanowiska
                                    if ((!Ustawienia.Handler.ParametryMontazysta.KodyDostaw || (Ustawienia.Handler.ParametryMontazysta.KodyDostaw && pz.PozycjaZlecenia.KodDostawy == p.PozycjaZlecenia.KodDostawy)
                                        || (Ustawienia.Handler.ParametryMontazysta.KodyDostaw && (pz.PozycjaZlecenia.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny || p.PozycjaZlecenia.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny)))
                                        && p.NormaProdukcji.PowiazaneKomplety.Count(k => k.RodzajPowiazania == RodzajPowiazania.Skojarzony && k.Towar_Id == pz.PozycjaZlecenia.IdTw_Sub) > 0)
                                    {
                                        // to czy to powiązanie kompletu głowicy
                                        if (MessageBox.Show("Stanowisko to ma także przydzielony komplet powiązany: " + pz.PozycjaZlecenia.TowarGT.Nazwa + ". Usunąć powiązane komplety?", "Komplety powiązane", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            // Set before the lock attempt, so the caller reloads
                                            // even when the lock or the deletion below fails.
                                            przeladujCalosc = true;
                                            try
                                            {
                                                Blokada p_blokada;
                                                bool pozwoleniezablokade;
                                                // A false result means the lock could not be
                                                // created. A true result with pozwoleniezablokade
                                                // false means another user holds the record, and
                                                // p_blokada then names that user and the time.
                                                if (!Blokada.ZalozBlokade(out pozwoleniezablokade, out p_blokada, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial, pz.Id, Ustawienia.Handler.WybranyUżytkownik, 15))
                                                {
                                                    System.Windows.Forms.MessageBox.Show("Błąd zakładania blokady na Przydziale produkcji", "Błąd blokady", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                                }
                                                else
                                                {
                                                    if (!pozwoleniezablokade)
                                                    {
                                                        System.Windows.Forms.MessageBox.Show(string.Format("Nie można edytować tego Przydziału ponieważ inny Użytkownik właśnie je modyfikuje: {0} od: {1}", p_blokada.Użytkownik, p_blokada.Data.DataTimePL()), "Blokada edycji", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                                    }
                                                    else
                                                    {
                                                        // Uses the same deletion call as for p. On failure,
                                                        // komunikat is not shown in this message.
                                                        if (!Program.BazaProdukcji.ZabierzPrzydzial(out komunikat, pz.Id, Ustawienia.Handler.WybranyUżytkownik, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii, true))
                                                        {
                                                            System.Windows.Forms.MessageBox.Show("Usunięcie przydziału powiązanego nie jest możliwe.", "Błąd usuwania Przydziału", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                                        }
                                                    }
                                                }
                                            }
                                            finally
                                            {
                                                // The finally block calls ZdejmijBlokade for pz.Id
                                                // on every path once the user chose Yes, including
                                                // when ZabierzPrzydzial throws.
                                                Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial, pz.Id, Ustawienia.Handler.WybranyUżytkownik);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Handled separately from linked sets, so a paired assignment is offered for
                    // deletion even when the norm has no Skojarzony sets.
                    if (p.Sparowany != null)
                    {
                        // Uses the same status test as for linked sets. No and Cancel both just
                        // skip the paired deletion.
                        if (p.Sparowany.StatusPrzydzialu != StatusPrzydzialu.Akceptacja_Dyrektora && p.Sparowany.StatusPrzydzialu != StatusPrzydzialu.Zakończone && p.Sparowany.StatusPrzydzialu != StatusPrzydzialu.Zakończone && p.Sparowany.StatusPrzydzialu != StatusPrzydzialu.Zakończone && p.Sparowany.StatusPrzydzialu != StatusPrzydzialu.Zakończone || p.Sparowany.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania)
                        {
                            if (MessageBox.Show("Przydział ten jest sparowany z: " + p.Sparowany.ToString() + ". Usunąć także drugi Przydział?", "Przydziały sparowane", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // As with linked sets, the reload flag is raised before locking.
                                // The lock, check, delete and release sequence mirrors the
                                // linked-set branch, but on p.Sparowany.Id.
                                przeladujCalosc = true;
                                try
                                {
                                    Blokada p_blokada;
                                    bool pozwoleniezablokade;
                                    if (!Blokada.ZalozBlokade(out pozwoleniezablokade, out p_blokada, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial, p.Sparowany.Id, Ustawienia.Handler.WybranyUżytkownik, 15))
                                    {
                                        System.Windows.Forms.MessageBox.Show("Błąd zakładania blokady na Przydziale produkcji", "Błąd blokady", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                    }
                                    else
                                    {
                                        if (!pozwoleniezablokade)
                                        {
                                            System.Windows.Forms.MessageBox.Show(string.Format("Nie można edytować tego Przydziału ponieważ inny Użytkownik właśnie je modyfikuje: {0} od: {1}", p_blokada.Użytkownik, p_blokada.Data.DataTimePL()), "Blokada edycji", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                        }
                                        else
                                        {
                                            if (!Program.BazaProdukcji.ZabierzPrzydzial(out komunikat, p.Sparowany.Id, Ustawienia.Handler.WybranyUżytkownik, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii, true))
                                            {
                                                System.Windows.Forms.MessageBox.Show("Usunięcie przydziału powiązanego nie jest możliwe.", "Błąd usuwania Przydziału", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                            }
                                        }
                                    }
                                }
                                finally
                                {
                                    Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial, p.Sparowany.Id, Ustawienia.Handler.WybranyUżytkownik);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Toggles p's release flag after confirmation and saves only that field. A null p does
        /// nothing.
        /// </summary>
        private void Zwolnij(Przydział p)
        {
            if (p != null)
            {
                // NormalnyTryb switches to UwolnionyZKolejki. Any other flag value takes the else
                // branch and is set back to NormalnyTryb.
                if (p.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb)
                {
                    // The prompt shows "(na brygadę)" when the station has no worker. The time
                    // range is built the same way as in Usuń.
                    if (System.Windows.Forms.MessageBox.Show(string.Format("Czy na pewno chcesz uwolnić przydział Pracownika [{0}] {1} od {2} do {3} dla Zlecenia numer {4} ?", p.StanowiskoPracownika.Nazwa, p.StanowiskoPracownika.Pracownik == null ? "(na brygadę)" : p.StanowiskoPracownika.Pracownik.ToString(), p.Bloczki.Count() > 0 ? p.Bloczki.OrderBy(b => b.Data_Od).First().Data_Od.ToString("dd.MM.yyyy HH:mm") : "(---)", p.Bloczki.Count() > 0 ? p.Bloczki.OrderByDescending(b => b.Data_Do).First().Data_Do.ToString("dd.MM.yyyy HH:mm") : "(---)", p.PozycjaZlecenia.Zlecenie.Nazwa), Ustawienia.Handler.NazwaAplikacji, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The flag is changed on the in-memory entity before
                        // ZapiszTylkoFlagaUwonienia is called. A failed save only shows a message.
                        p.FlagaUwonienia = FlagaUwonieniaPrzydzialu.UwolnionyZKolejki;
                        if (!p.ZapiszTylkoFlagaUwonienia(Program.BazaProdukcji))
                            System.Windows.Forms.MessageBox.Show("Uwolnienie przydziału nie udało się.", Ustawienia.Handler.NazwaAplikacji, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    if (System.Windows.Forms.MessageBox.Show(string.Format("Czy na pewno chcesz odebrać uwolnienie przydziału Pracownika [{0}] {1} od {2} do {3} dla Zlecenia numer {4} ?", p.StanowiskoPracownika.Nazwa, p.StanowiskoPracownika.Pracownik == null ? "(na brygadę)" : p.StanowiskoPracownika.Pracownik.ToString(), p.Bloczki.Count() > 0 ? p.Bloczki.OrderBy(b => b.Data_Od).First().Data_Od.ToString("dd.MM.yyyy HH:mm") : "(---)", p.Bloczki.Count() > 0 ? p.Bloczki.OrderByDescending(b => b.Data_Do).First().Data_Do.ToString("dd.MM.yyyy HH:mm") : "(---)", p.PozycjaZlecenia.Zlecenie.Nazwa), Ustawienia.Handler.NazwaAplikacji, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Reverses the release by setting the flag back to NormalnyTryb. It is
                        // saved through the same single-field save.
                        p.FlagaUwonienia = FlagaUwonieniaPrzydzialu.NormalnyTryb;
                        if (!p.ZapiszTylkoFlagaUwonienia(Program.BazaProdukcji))
                            System.Windows.Forms.MessageBox.Show("Odbieranie zwolnienia przydziału nie udało się.", Ustawienia.Handler.NazwaAplikacji, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
        }

        #region MENU akcji dostępne w Nexo
        /// <summary>
        /// The ProdukcjaNV attribute supplies the menu name, short name and icon for this action.
        /// </summary>
        [ProdukcjaNV(Name = "Rozwiń wszystkie stanowiska", ShortName = "Rozwiń wszystko", IconName = "rozbij_bloczek")]
        private void f_rozwin_Click(object sender, EventArgs e)
        {
            // Both handlers set czas_do_odswiezenia back to czas_do_odswiezenia_max before they
            // act.
            czas_do_odswiezenia = czas_do_odswiezenia_max;
            f_przydzialy.ExpandAll();
        }
        [ProdukcjaNV(Name = "Odśwież harmonogram produkcji", ShortName = "Odśwież", IconName = "rozbij_bloczek")]
        private void f_odswiezWszystko_Click(object sender, EventArgs e)
        {
            czas_do_odswiezenia = czas_do_odswiezenia_max;
            // A new generator drops the buffered assignment lists that Usuń reads through
            // Buffor_przydzialyStanowisk and Buffor_przydzialyBrygad. It is built with the user's
            // first station, or with null when the user has none.
            generatorBloczkow = new GeneratorBloczkow(Ustawienia.Handler.WybranyUzytkownikStanowisko == null ? null : Ustawienia.Handler.WybranyUzytkownikStanowisko[0]);
            // Rebuilds the schedule for the current user's role and available modules, using the
            // new generator.
            Harmonogram_Przygotuj(Ustawienia.Handler.WybranyUżytkownik.Rola, Ustawienia.Handler.WybranyUżytkownik.DostepneModuly());
            // Removes every Przydzial-type lock held by the current user's session, after the
            // schedule has been rebuilt.
            Blokada.ZdejmijWszystkieBlokadyTypuUzytkownikaSesji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial, Ustawienia.Handler.WybranyUżytkownik);
        }
        #endregion
    }
}
