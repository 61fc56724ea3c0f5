/*
 * Button handlers for a production-preparation form built around one allocation held in the shared
 * field przydzial. The excess-issue and receipt handlers open F_PrzygotowanieProdukcjiRuch, either
 * for a new movement or for the first accepted movement of the same kind. They then update
 * przydzial.RuchyMagazynowe, the matching tab, the summary and the buttons, in that order. When
 * the order is being withdrawn and the allocation is cancelled but not finished, they also try to
 * settle it, and on success sync reservations and close the form with OK. The other handlers mark
 * the allocation ready, print its card, send mass elements to the workstation, and call
 * ZdejmijBlokade when the form closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using Produkcja.SferaSubiekt;


namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    public partial class F_PrzygotowanieProdukcji : Form
    {
        #region Przyciski

        /// <summary>
        /// Opens the excess-issue dialog. The warning about items not yet issued only informs the
        /// user and does not stop the flow.
        /// </summary>
        private void f_dodajWydanieNadmiarowe_Click(object sender, EventArgs e)
        {
            //czy chcą wydać jeszcze ruch nadmiarowy? są ruchy z brakami wydane w produkcji
            if (!przydzial.WydanoJuzWszystkieElementy)
            {
                MessageBox.Show("Nie wszystkie potrzebne elementy zostały wydane na produkcję. " +
                    "Niektóre pozycje mogą być zablokowane.",
                    "Dodaj wydanie nadmiarowe", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The dialog is disposed when the using block ends, so f.Ruch is read only inside it.
            using (var f = new F_PrzygotowanieProdukcjiRuch())
            {
                // Picks the dialog mode. With no accepted excess issue yet, the dialog opens with
                // a null movement to create one; otherwise the existing accepted one is edited in
                // the else branch.
                if (przydzial.RuchyMagazynowe.Count(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane) == 0)
                {
                    // On OK the dialog's movement is new to this form, so it is appended to the
                    // in-memory list before its tab is inserted.
                    if (f.ShowDialog(przydzial, null, RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję) == DialogResult.OK)
                    {
                        przydzial.RuchyMagazynowe.Add(f.Ruch);
                        // Tab position is the count of same-kind movements with a lower Id, plus
                        // one. The new movement is not counted because its Id is not less than
                        // itself. Example: same-kind Ids 5 and 9 already present, new Id 12 gives
                        // 2 + 1 = 3.
                        this.WstawZalkadke(przydzial.RuchyMagazynowe.Count(r => r.Rodzaj == f.Ruch.Rodzaj && r.Id < f.Ruch.Id) + 1, f.Ruch);
                        PokazPodsumowanie();
                        UstawPrzyciski();
                        // The cancellation cascade runs only when the order is Wycofywane, the
                        // allocation is flagged Anulowane, and its status is not yet Zakończone.
                        if (przydzial.PozycjaZlecenia.Zlecenie.StatusZlecenia == StatusZlecenia.Wycofywane && przydzial.Anulowane && przydzial.StatusPrzydzialu != StatusPrzydzialu.Zakończone)
                        {
                            // This call may change przydzial.StatusPrzydzialu, which is why the
                            // status is tested again right after it instead of reusing the earlier
                            // check.
                            Program.BazaProdukcji.AnulujPrzydzialWymagajacyPrzygotowania(przydzial, Ustawienia.Handler.WybranyUżytkownik, Program.BazaMagazyn);

                            // Zakończone after the call means the allocation was settled; anything
                            // else means it is still waiting for returns.
                            if (przydzial.StatusPrzydzialu == StatusPrzydzialu.Zakończone)
                            {
                                MessageBox.Show("Ten Przydział produkcji właśnie został anulowany i rozliczony", "Przedział anulowany",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                                // Follows up on the whole order by Zlecenie_Id, after this
                                // allocation has been settled.
                                Program.BazaProdukcji.CzyZamowienieAnulowaneCalkowicie(przydzial.PozycjaZlecenia.Zlecenie_Id);
                                // Reservation sync is skipped entirely when the setting is Brak.
                                if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
                                {
                                    // The flags come from the setting. rezerwuj is true for
                                    // TylkoKomplety or KompletySurowce, and usunSkladniki for
                                    // TylkoSurowce or KompletySurowce, so KompletySurowce sets
                                    // both. magazyn is CechaMasowaId only when ElementyMasowe is
                                    // on, otherwise 0. The sync covers only this allocation's
                                    // order position.
                                    Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(przydzial.PozycjaZlecenia.Zlecenie_Id, new int[] { przydzial.PozycjaZlecenia_Id }, null,
                                        rezerwuj: (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce),
                                        usunSkladniki: (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce),
                                        zwrocRzeczywiste: false, magazyn: Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0,
                                        MasoweStanowiskaNietykalne: Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, strategiaRezerwacji: false,
                                        IgnorujStanMasowych: Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);
                                }

                                // Reports the order's status change by Zlecenie_Id after
                                // settlement and reservation sync.
                                Produkcja.SferaSubiekt.Sfera.ZmienionoStatusZP(przydzial.PozycjaZlecenia.Zlecenie_Id);

                                // If this form was opened with ShowDialog, setting DialogResult
                                // closes it and returns OK to its caller; FormClosed then runs.
                                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                            else
                            {
                                // The allocation stayed unsettled, so the user is told to receive
                                // back every issued component first.
                                MessageBox.Show("Ten Przydział produkcji jest anulowany przez Kierownika. Należy przyjąć na magazyn wszystkie wydane wcześniej składniki tak by wyzerować wszystkie wydania.",
                                    "Przedział anulowany", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else
                    {
                        // A non-OK result can still carry a movement with a non-zero Id. The code
                        // treats that as stored and adds it, so the list and tabs match the
                        // database. A null movement or Id 0 leaves the form unchanged.
                        if (f.Ruch!=null&&f.Ruch.Id != 0)
                        {
                            przydzial.RuchyMagazynowe.Add(f.Ruch);
                            this.WstawZalkadke(przydzial.RuchyMagazynowe.Count(r => r.Rodzaj == f.Ruch.Rodzaj && r.Id < f.Ruch.Id) + 1, f.Ruch);
                            PokazPodsumowanie();
                            UstawPrzyciski();
                        }
                    }
                }
                else
                {
                    // First() cannot throw here, because the enclosing branch runs only when at
                    // least one accepted excess issue exists.
                    DialogResult result = f.ShowDialog(przydzial,
                        przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję && r.Status == StatusRuchuMagazynowego.Zaakceptowane).First(),
                        RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję);
                    // The edited movement is already in the list, so OK only triggers the
                    // cancellation cascade, with no Add.
                    if (result == DialogResult.OK)
                    {
                        // Wydanie na magazyn zostało zapisane
                        if (przydzial.PozycjaZlecenia.Zlecenie.StatusZlecenia == StatusZlecenia.Wycofywane && przydzial.Anulowane && przydzial.StatusPrzydzialu != StatusPrzydzialu.Zakończone)
                        {
                            Program.BazaProdukcji.AnulujPrzydzialWymagajacyPrzygotowania(przydzial, Ustawienia.Handler.WybranyUżytkownik, Program.BazaMagazyn);

                            if (przydzial.StatusPrzydzialu == StatusPrzydzialu.Zakończone)
                            {
                                MessageBox.Show("Ten Przydział produkcji właśnie został anulowany i rozliczony", "Przedział anulowany",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                                Program.BazaProdukcji.CzyZamowienieAnulowaneCalkowicie(przydzial.PozycjaZlecenia.Zlecenie_Id);
                                if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
                                {
                                    Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(przydzial.PozycjaZlecenia.Zlecenie_Id, new int[] { przydzial.PozycjaZlecenia_Id }, null,
                                       rezerwuj: (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce),
                                       usunSkladniki: (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce),
                                       zwrocRzeczywiste: false, magazyn: Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0,
                                       MasoweStanowiskaNietykalne: Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, strategiaRezerwacji: false,
                                       IgnorujStanMasowych: Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);
                                }

                                Produkcja.SferaSubiekt.Sfera.ZmienionoStatusZP(przydzial.PozycjaZlecenia.Zlecenie_Id);

                                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                            else
                            {
                                MessageBox.Show("Ten Przydział produkcji jest anulowany przez Kierownika. Należy przyjąć na magazyn wszystkie wydane wcześniej składniki tak by wyzerować wszystkie wydania.",
                                    "Przedział anulowany", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }

                    }
                    // This check is separate from the OK block above. After OK, result is not
                    // Ignore, so the else branch also refreshes the tab, summary and buttons.
                    if (result == DialogResult.Ignore)
                    {
                        // Usunięto bieżący ruch
                        przydzial.RuchyMagazynowe.RemoveAll(r => r.Id == f.Ruch.Id);
                        // Ignore means the movement was deleted. It is removed from the list by Id
                        // first, then its tab is removed, so the summary is recomputed without it.
                        this.UsunZakladke(f.Ruch);
                        PokazPodsumowanie();
                        UstawPrzyciski();
                    }
                    else
                    {
                        // Ruch możliwy do edycji lub do odbioru
                        this.OdswiezZalkadke(f.Ruch);
                        // Reached for OK, Cancel or any other non-Ignore result, so the edited
                        // movement's tab always shows its current state.
                        PokazPodsumowanie();
                        UstawPrzyciski();
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as the excess-issue handler, for PrzyjęcieZProdukcji, without the warning
        /// about unissued items. It also calls AktualizujStatus when the resulting movement is
        /// TylkoZapisane.
        /// </summary>
        private void f_dodajPrzyjecie_Click(object sender, EventArgs e)
        {
            using (var f = new F_PrzygotowanieProdukcjiRuch())
            {
                // Zero accepted receipts means a new receipt is created; otherwise the first
                // accepted receipt is edited.
                if (przydzial.RuchyMagazynowe.Count(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane) == 0)
                {
                    if (f.ShowDialog(przydzial, null, RodzajRuchuMagazynowego.PrzyjęcieZProdukcji) == DialogResult.OK)
                    {
                        przydzial.RuchyMagazynowe.Add(f.Ruch);
                        // AktualizujStatus runs after the Add, so the new movement is already in
                        // the list, and before the tab insert and summary.
                        if (f.Ruch.Status == StatusRuchuMagazynowego.TylkoZapisane)
                            AktualizujStatus();
                        // Same tab numbering as for excess issues: lower-Id movements of the same
                        // kind plus one.
                        this.WstawZalkadke(przydzial.RuchyMagazynowe.Count(r => r.Rodzaj == f.Ruch.Rodzaj && r.Id < f.Ruch.Id) + 1, f.Ruch);
                        PokazPodsumowanie();
                        UstawPrzyciski();
                        // Same cancellation cascade as after an excess issue. It runs after the
                        // tab and summary are refreshed, so the user sees the new receipt before
                        // any message.
                        if (przydzial.PozycjaZlecenia.Zlecenie.StatusZlecenia == StatusZlecenia.Wycofywane && przydzial.Anulowane && przydzial.StatusPrzydzialu != StatusPrzydzialu.Zakończone)
                        {
                            // Receiving components back can settle a cancelled allocation; the
                            // status is checked again below.
                            Program.BazaProdukcji.AnulujPrzydzialWymagajacyPrzygotowania(przydzial, Ustawienia.Handler.WybranyUżytkownik, Program.BazaMagazyn);

                            if (przydzial.StatusPrzydzialu == StatusPrzydzialu.Zakończone)
                            {
                                MessageBox.Show("Ten Przydział produkcji właśnie został anulowany i rozliczony", "Przedział anulowany",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                                Program.BazaProdukcji.CzyZamowienieAnulowaneCalkowicie(przydzial.PozycjaZlecenia.Zlecenie_Id);
                                // Skipped when the reservation setting is Brak.
                                if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
                                {
                                    // Same flag derivation as in the excess-issue handler: reserve
                                    // for TylkoKomplety or KompletySurowce, remove components for
                                    // TylkoSurowce or KompletySurowce.
                                    Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(przydzial.PozycjaZlecenia.Zlecenie_Id, new int[] { przydzial.PozycjaZlecenia_Id }, null,
                                       rezerwuj: (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce),
                                       usunSkladniki: (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce),
                                       zwrocRzeczywiste: false, magazyn: Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0,
                                       MasoweStanowiskaNietykalne: Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, strategiaRezerwacji: false,
                                       IgnorujStanMasowych: Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);
                                }

                                // Reports the status change after the reservation sync.
                                Produkcja.SferaSubiekt.Sfera.ZmienionoStatusZP(przydzial.PozycjaZlecenia.Zlecenie_Id);

                                // Closes the form with OK once the allocation is settled.
                                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                            else
                            {
                                // Still not settled after this receipt, so the user is told more
                                // returns are needed.
                                MessageBox.Show("Ten Przydział produkcji jest anulowany przez Kierownika. Należy przyjąć na magazyn wszystkie wydane wcześniej składniki tak by wyzerować wszystkie wydania.",
                                    "Przedział anulowany", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else
                    {
                        // A non-OK dialog may still have saved a receipt; a non-zero Id is treated
                        // as stored and added.
                        if (f.Ruch!=null&&f.Ruch.Id != 0)
                        {
                            przydzial.RuchyMagazynowe.Add(f.Ruch);
                            // Adds the tab for the saved receipt using the same lower-Id count
                            // plus one.
                            this.WstawZalkadke(przydzial.RuchyMagazynowe.Count(r => r.Rodzaj == f.Ruch.Rodzaj && r.Id < f.Ruch.Id) + 1, f.Ruch);
                            PokazPodsumowanie();
                            UstawPrzyciski();
                        }
                    }
                }
                else
                {
                    // The enclosing branch guarantees an accepted receipt exists, so First() has a
                    // match.
                    DialogResult result = f.ShowDialog(przydzial,
                        przydzial.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane).First(),
                        RodzajRuchuMagazynowego.PrzyjęcieZProdukcji);
                    // OK on an existing receipt skips Add; only the cascade and status update
                    // follow.
                    if (result == DialogResult.OK)
                    {
                        // Przyjęcie na magazyn zostało zapisane
                        if (przydzial.PozycjaZlecenia.Zlecenie.StatusZlecenia == StatusZlecenia.Wycofywane && przydzial.Anulowane && przydzial.StatusPrzydzialu != StatusPrzydzialu.Zakończone)
                        {
                            // May settle the allocation; StatusPrzydzialu is re-read on the next
                            // line.
                            Program.BazaProdukcji.AnulujPrzydzialWymagajacyPrzygotowania(przydzial, Ustawienia.Handler.WybranyUżytkownik, Program.BazaMagazyn);

                            if (przydzial.StatusPrzydzialu == StatusPrzydzialu.Zakończone)
                            {
                                MessageBox.Show("Ten Przydział produkcji właśnie został anulowany i rozliczony", "Przedział anulowany",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                                // Follows up on the whole order by Zlecenie_Id once this
                                // allocation is settled.
                                Program.BazaProdukcji.CzyZamowienieAnulowaneCalkowicie(przydzial.PozycjaZlecenia.Zlecenie_Id);
                                if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
                                {
                                    // Syncs reservations for this allocation's order position
                                    // only.
                                    Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(przydzial.PozycjaZlecenia.Zlecenie_Id, new int[] { przydzial.PozycjaZlecenia_Id }, null,
                                       rezerwuj: (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce),
                                       usunSkladniki: (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce),
                                       zwrocRzeczywiste: false, magazyn: Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0,
                                       MasoweStanowiskaNietykalne: Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, strategiaRezerwacji: false,
                                       IgnorujStanMasowych: Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);
                                }

                                // Reports the status change after settlement.
                                Produkcja.SferaSubiekt.Sfera.ZmienionoStatusZP(przydzial.PozycjaZlecenia.Zlecenie_Id);

                                // Closes this form with OK if it was shown modally.
                                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                            else
                            {
                                // The allocation remains cancelled but unsettled.
                                MessageBox.Show("Ten Przydział produkcji jest anulowany przez Kierownika. Należy przyjąć na magazyn wszystkie wydane wcześniej składniki tak by wyzerować wszystkie wydania.",
                                    "Przedział anulowany", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }


                        // Here AktualizujStatus runs after the cancellation cascade, unlike the
                        // new-receipt path where it runs before the tab insert.
                        if (f.Ruch.Status == StatusRuchuMagazynowego.TylkoZapisane)
                            AktualizujStatus();
                    }
                    // Independent of the OK check, so after OK the else branch refreshes the tab
                    // as well.
                    if (result == DialogResult.Ignore)
                    {
                        // Usunięto bieżący ruch
                        przydzial.RuchyMagazynowe.RemoveAll(r => r.Id == f.Ruch.Id);
                        // The list entry is removed by Id first, so the summary and buttons no
                        // longer count the deleted receipt.
                        this.UsunZakladke(f.Ruch);
                        PokazPodsumowanie();
                        UstawPrzyciski();
                    }
                    else
                    {
                        // Ruch możliwy do edycji lub do odbioru
                        this.OdswiezZalkadke(f.Ruch);
                        // The summary and buttons are recomputed after every non-Ignore result.
                        PokazPodsumowanie();
                        UstawPrzyciski();
                    }
                }
            }
        }

        /// <summary>
        /// Runs however the form closes, including through the DialogResult assignments above.
        /// </summary>
        private void F_PrzygotowanieProdukcji_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Passes all three database handles, the Przydzial object type, the allocation Id and
            // the current user.
            Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial, przydzial.Id, Ustawienia.Handler.WybranyUżytkownik);
        }
        
        /// <summary>
        /// Cancelled allocations cannot be marked ready; the user gets the same warning about
        /// returning issued components.
        /// </summary>
        private void f_ustawGotowosc_Click(object sender, EventArgs e)
        {
            if (!przydzial.Anulowane)
            {
                // Nothing changes unless the user answers Yes.
                DialogResult result = MessageBox.Show("Czy przygotowanie jest wystarczające aby Pracownik mógł zacząć pracę?", "Zmiana statusu", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // The buttons are refreshed after the status change, because their state
                    // depends on it.
                    ZmienStatusNaGotowe();
                    UstawPrzyciski();
                }
            }
            else
            {
                MessageBox.Show("Ten Przydział produkcji jest anulowany przez Kierownika. Należy przyjąć na magazyn wszystkie wydane wcześniej składniki tak by wyzerować wszystkie wydania.",
                    "Przedział anulowany", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The custom printout is tried first. The standard card is printed only when
        /// DrukujListeRuchuMagazynowego returns false.
        /// </summary>
        private void f_drukujListe_Click(object sender, EventArgs e)
        {
            if (!IndywidualneRozwiazania.Rozwiazania.DrukujListeRuchuMagazynowego(przydzial))
            {
                // The "remaining items only" question appears only if some movement is still
                // TylkoZapisane. The && short-circuits, so with none the question is skipped and
                // the full card is printed.
                if (przydzial.RuchyMagazynowe.Count(x => x.Status == StatusRuchuMagazynowego.TylkoZapisane) > 0 &&
                        MessageBox.Show("Wydrukować tylko pozostałe elementy do wydania?", "Wydruk karty produkcyjnej",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string blad;
                    // The card is printed with true as the sixth argument for the remaining-items
                    // choice. A false return shows the text from blad.
                    if (!Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujKarteProdukcyjna(out blad, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorKartyProdukcji, null, przydzial, Ustawienia.Handler.WybranyUżytkownik.ToString(), true,zablokuj:null))
                    {
                        MessageBox.Show("Błąd wydruku: " + blad, "Wydruk karty produkcyjnej", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    string blad;
                    // Same call with false, used when no movement is TylkoZapisane or the user
                    // answered No.
                    if (!Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujKarteProdukcyjna(out blad, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorKartyProdukcji, null, przydzial, Ustawienia.Handler.WybranyUżytkownik.ToString(), false, zablokuj: null))
                    {
                        MessageBox.Show("Błąd wydruku: " + blad, "Wydruk karty produkcyjnej", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Sends mass elements from the production norm to the allocation's workstation. Each entry
        /// is a tuple of component Id, the position's KodDostawy and a quantity, and the whole
        /// array goes to F_RuchNaStanowisko.PopUp.
        /// </summary>
        private void f_dodajMasowe_Click(object sender, EventArgs e)
        {
            // A component is kept only if it exists, is not Usluga or Oplata, has the
            // CechaMasowaId feature, and passes CzyPasujeMUElementMasowy for the workstation. Its
            // quantity is the need minus workstation stock with the same KodDostawy, floored at 0,
            // and must be above 0. The need is przydzial.Ilosc * s.Ilosc / s.Komplet.PrzelicznikJm
            // * s.SkladnikKompletu.PrzelicznikJm. Example: 10 * 2 / 1 * 1 = 20, minus stock 5,
            // gives 15. The quantity is computed only when Produkcja is null or Do_Akceptacji;
            // otherwise it is 0 and the component is filtered out.
            if (F_RuchNaStanowisko.PopUp(RodzajRuchNaStanowisko.RuchNaStanowisko, przydzial.StanowiskoPracownika_Id,
            adBazaProdukcja.BazaSubiektExt.Skladniki(przydzial.PozycjaZlecenia.TowarGT, przydzial.PozycjaZlecenia.NormaProdukcji, przydzial.Buffor)
                .Where(x => (x.SkladnikKompletu != null) && (x.SkladnikKompletu.Rodzaj != tordeTo.Encje.RodzajTowaruERP.Usluga) && (x.SkladnikKompletu.Rodzaj != tordeTo.Encje.RodzajTowaruERP.Oplata)) // Pomijamy usługi i towary wirtualne
                .Where(s => s.SkladnikKompletu.Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) > 0
                && przydzial.StanowiskoPracownika.CzyPasujeMUElementMasowy(s.SkladnikKompletu_Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne) //Dodanie sprawdzenia cechy
                && (przydzial.Produkcja == null || przydzial.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji ?
                Math.Max(0, przydzial.Ilosc * s.Ilosc / s.Komplet.PrzelicznikJm * s.SkladnikKompletu.PrzelicznikJm -
                (przydzial.StanowiskoPracownika.StanyMagazynowe
                .Where(q => q.Id_tw == s.SkladnikKompletu_Id && q.KodDostawy == przydzial.PozycjaZlecenia.KodDostawy)
                .Sum(q => q.Ilosc))) : 0) > 0)
                .Select(s => new adWspolne.Tuple2<int, string, decimal>(s.SkladnikKompletu_Id, przydzial.PozycjaZlecenia.KodDostawy,
                !przydzial.StanowiskoPracownika.CzyPasujeMUElementMasowy(s.SkladnikKompletu_Id, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne) ? 0 :
                (przydzial.Produkcja == null || przydzial.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji ?
                Math.Max(0, przydzial.Ilosc * s.Ilosc / s.Komplet.PrzelicznikJm * s.SkladnikKompletu.PrzelicznikJm -
                (przydzial.StanowiskoPracownika.StanyMagazynowe
                .Where(q => q.Id_tw == s.SkladnikKompletu_Id && q.KodDostawy == przydzial.PozycjaZlecenia.KodDostawy)
                .Sum(q => q.Ilosc))) : 0)))
                .ToArray()) == DialogResult.OK)
            {
                // Refreshes the summary with false and then the buttons, only when the popup
                // returns OK.
                PokazPodsumowanie(false);
                UstawPrzyciski();
            }
        }

        #endregion Przyciski
    }
}
