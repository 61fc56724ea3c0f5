/*
 * Handles the "edit allocation" command on the production allocation tree f_przydzialy. With Alt
 * held, it opens a follow-up dialog for the focused allocation: preparation, pallet reservation or
 * raw materials, depending on how it is prepared. Otherwise it checks the user's rights, takes an
 * edit lock and opens F_NowyPrzydzial for the selected allocation. If the allocation moved to
 * another station, it can also move linked kit allocations of the same order. After each change it
 * rebuilds generatorBloczkow's buffers for the affected stations and reloads the matching tree
 * nodes. While the dialog is open, timer_1s is off and czas_do_odswiezenia is reset around it, so
 * the periodic refresh cannot rebuild the tree mid-edit.
 */
using soldeRio;
using adBazaProdukcja.Encje;
using adWspolne;
using DevExpress.XtraTreeList.Nodes;
using Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.Properties;
using Produkcja.UstawieniaProdukcja;
using ProdukcjaNX;
using System;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class Z_Harmonogram30 : UserControl, IZakladkaNV
    {
               #region ustawienia_drzewa
        /// <summary>
        /// The two paths of this handler work on different nodes: with Alt it uses FocusedNode, and
        /// without Alt it uses the first selected node. Every successful edit ends the same way:
        /// refill the generator buffer for the station and then rebuild the node that shows it.
        /// </summary>
        [ProdukcjaNV(Name = "Edytuj przydział produkcji", ShortName = "Edytuj przydział", IconName = "rozbij_bloczek")]
        private void f_edytuj_Click(object sender, EventArgs e)
        {
            string komunikat = null;

            // Restarts the auto-refresh countdown on every click, so a scheduled refresh does not
            // fire right after the user starts editing.
            czas_do_odswiezenia = czas_do_odswiezenia_max;

            // Alt+click skips the lock and permission checks below and goes straight to the
            // dialogs that belong to how the allocation is prepared.
            if (ModifierKeys.HasFlag(Keys.Alt))
            {
                // Only allocation nodes react; station or tabulator nodes under the cursor are
                // ignored.
                if (f_przydzialy.FocusedNode.Tag is Przydział)
                {
                    Przydział pp = (Przydział)f_przydzialy.FocusedNode.Tag;
                    // The preparation dialog is chosen only for worker-role stations whose
                    // preparation kind is one of Wymaga, WymagaBezMM, WymagaProste or
                    // WymagaProsteBezMM. The kind comes from the production norm, or from
                    // RodzajPrzygotowania_z_reki only when the norm is null. A norm with another
                    // kind is never overridden by the manual value.
                    if (pp.StanowiskoPracownika.Rola == Rola.Pracownik && (pp.NormaProdukcji?.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga || pp.NormaProdukcji?.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM || (pp.NormaProdukcji == null && pp.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) || (pp.NormaProdukcji == null && pp.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) || pp.NormaProdukcji?.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste || pp.NormaProdukcji?.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM || (pp.NormaProdukcji == null && pp.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) || (pp.NormaProdukcji == null && pp.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)))
                    {
                        // Opens the preparation dialog modally; its result is not checked, so the
                        // tree is refreshed even when the user cancels.
                        F_PrzygotowanieProdukcji.PopUp(pp, true);

                        // The Rola switch picks the buffer method: worker stations use
                        // Buffor_przydzialyStanowisk (which also gets the owning form), while
                        // brigades use Buffor_przydzialyBrygad. The error flag is ignored here.
                        bool blad;
                        if (pp.StanowiskoPracownika.Rola == Rola.Pracownik)
                            this.generatorBloczkow.Buffor_przydzialyStanowisk(out blad, pp.StanowiskoPracownika_Id, true, null, null, this.FindForm());
                        else
                            this.generatorBloczkow.Buffor_przydzialyBrygad(out blad, pp.StanowiskoPracownika_Id, true, null, null);

                        // The parent of the allocation node is the station node that gets rebuilt;
                        // the scroll position is saved first so it can be restored after the
                        // rebuild.
                        var brygada3 = f_przydzialy.FocusedNode.ParentNode;
                        int topvisible3 = f_przydzialy.TopVisibleNodeIndex;

                        // Rebuild pattern used throughout: collapse, drop all children, add one
                        // child with cells "1" and "2", and expand again. The checks further down
                        // treat a node whose only child is that row as not yet loaded.
                        brygada3.Expanded = false;
                        brygada3.Nodes.Clear();
                        brygada3.Nodes.Add(new object[] { "1", "2" });
                        // Lets pending UI messages run between the collapse and the re-expand, so
                        // the tree handles them as two separate state changes.
                        Application.DoEvents();
                        brygada3.Expanded = true;

                        // Restores the first visible row so the list does not jump after the
                        // children are replaced.
                        f_przydzialy.TopVisibleNodeIndex = topvisible3;
                    }
                    else
                    {
                        // Pallet reservation applies only when the norm corrects components by
                        // pallets (either pallet mode) and reservation is turned on in the
                        // technologist settings. A null norm skips this and falls through to the
                        // raw materials dialog.
                        if (pp.NormaProdukcji != null && (pp.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami || pp.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv)
                            && Ustawienia.Handler.ParametryTechnolog.RezerwacjaPalet)
                        {
                            // Abort and OK both count as a change that needs a tree refresh; any
                            // other result leaves the tree as it is.
                            var result = F_RezerwacjaPalet.PopUp(pp.Id, true);
                            if (result == DialogResult.Abort || result == DialogResult.OK)
                            {
                                bool blad;
                                if (pp.StanowiskoPracownika.Rola == Rola.Pracownik)
                                    this.generatorBloczkow.Buffor_przydzialyStanowisk(out blad, pp.StanowiskoPracownika_Id, true, null, null, this.FindForm());
                                else
                                    this.generatorBloczkow.Buffor_przydzialyBrygad(out blad, pp.StanowiskoPracownika_Id, true, null, null);

                                var brygada2 = f_przydzialy.FocusedNode.ParentNode;
                                int topvisible2 = f_przydzialy.TopVisibleNodeIndex;

                                brygada2.Expanded = false;
                                brygada2.Nodes.Clear();
                                brygada2.Nodes.Add(new object[] { "1", "2" });
                                Application.DoEvents();
                                brygada2.Expanded = true;

                                f_przydzialy.TopVisibleNodeIndex = topvisible2;
                            }
                        }
                        else
                        {
                            // Fallback for allocations that need neither preparation nor pallets:
                            // the raw materials dialog, which updates the node in place instead of
                            // rebuilding it.
                            F_Surowce.PopUp(pp);

                            // Column 7 shows whether the allocation is released from the queue; it
                            // is recomputed from the object's flag after the dialog, because the
                            // dialog may change it.
                            f_przydzialy.FocusedNode[7] = (pp.FlagaUwonienia == FlagaUwonieniaPrzydzialu.UwolnionyZKolejki);
                        }
                    }
                }
            }
            else
            {
                // The normal edit path works on the first selected node only; an empty selection
                // does nothing.
                if (f_przydzialy.Selection.Count > 0)
                {
                    var o = f_przydzialy.Selection[0];
                    if (o.Tag is Przydział)
                    {
                        #region Sprawdzanie uprawnienia przydziału
                        // A worker editing an allocation on a station not assigned to them is
                        // stopped unless their schedule access is above BrakDostepu and
                        // TylkoPodglad. Users with other roles skip this check.
                        if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik && !Ustawienia.Handler.WybranyUzytkownikStanowiska(((Przydział)o.Tag).PozycjaZlecenia.Stanowisko_Id))
                            if (Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.BrakDostepu || Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.TylkoPodglad)
                            {
                                MessageBox.Show("Nie masz uprawnień by dokonywać zmian na Harmonogramie innej brygady", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }

                        // A brigadier is checked against the station of the order, not of the
                        // order item, using the separate manager-schedule access level; only
                        // TylkoPodglad blocks here.
                        if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista && !Ustawienia.Handler.WybranyUzytkownikStanowiska(((Przydział)o.Tag).PozycjaZlecenia.Zlecenie.Stanowisko_Id))
                            if (Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.TylkoPodglad)
                            {
                                MessageBox.Show("Nie masz uprawnień by dokonywać zmian na Harmonogramach swoich Brygadzistów", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        #endregion
                        // The lock key is the allocation's StanowiskoPracownika_Id, used with
                        // TypObiektu.Przydzial and a value of 15 passed to ZalozBlokade.
                        int id_obj = ((Przydział)o.Tag).StanowiskoPracownika_Id;
                        // id_blokady keeps the first lock key because id_obj is reused later for
                        // linked allocations; the final ZdejmijBlokade must release this original
                        // key.
                        int id_blokady = id_obj;

                        bool zablokowano;
                        Blokada bl;
                        // ZalozBlokade returns false on a failure to place the lock, and sets
                        // zablokowano to false when another user holds it. bl then describes the
                        // holder and is used in the message.
                        if (!Blokada.ZalozBlokade(out zablokowano, out bl, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial, id_obj, Ustawienia.Handler.WybranyUżytkownik, 15))
                        {
                            // Even on a lock error, the station buffer and node are refreshed
                            // before returning, so the tree shows current data. Nothing is
                            // unlocked because no lock was taken.
                            MessageBox.Show("Błąd zakładania blokady na Przydziale produkcji", "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            {
                                bool blad;
                                if (((Przydział)o.Tag).StanowiskoPracownika.Rola == Rola.Pracownik)
                                    this.generatorBloczkow.Buffor_przydzialyStanowisk(out blad, ((Przydział)o.Tag).StanowiskoPracownika_Id, true, null, null, this.FindForm());
                                else
                                    this.generatorBloczkow.Buffor_przydzialyBrygad(out blad, ((Przydział)o.Tag).StanowiskoPracownika_Id, true, null, null);

                                var brygada = o.ParentNode;
                                int topvisible = f_przydzialy.TopVisibleNodeIndex;

                                brygada.Expanded = false;
                                brygada.Nodes.Clear();
                                brygada.Nodes.Add(new object[] { "1", "2" });
                                Application.DoEvents();
                                brygada.Expanded = true;

                                f_przydzialy.TopVisibleNodeIndex = topvisible;
                            }
                            return;
                        }
                        // The lock is held by someone else: the message names that user and the
                        // lock time from bl, the tree is refreshed, and the handler returns
                        // without unlocking.
                        if (!zablokowano)
                        {
                            MessageBox.Show("Nie można edytować tego Przydziału ponieważ inny Użytkownik właśnie je modyfikuje: " + bl.Użytkownik + " od: " + bl.Data.DataTimePL(), "Blokada edycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            {
                                bool blad;
                                if (((Przydział)o.Tag).StanowiskoPracownika.Rola == Rola.Pracownik)
                                    this.generatorBloczkow.Buffor_przydzialyStanowisk(out blad, ((Przydział)o.Tag).StanowiskoPracownika_Id, true, null, null, this.FindForm());
                                else
                                    this.generatorBloczkow.Buffor_przydzialyBrygad(out blad, ((Przydział)o.Tag).StanowiskoPracownika_Id, true, null, null);

                                var brygada = o.ParentNode;
                                int topvisible = f_przydzialy.TopVisibleNodeIndex;

                                brygada.Expanded = false;
                                brygada.Nodes.Clear();
                                brygada.Nodes.Add(new object[] { "1", "2" });
                                Application.DoEvents();
                                brygada.Expanded = true;

                                f_przydzialy.TopVisibleNodeIndex = topvisible;

                            }
                            return;
                        }

                        // From here on the lock is held; every branch below falls through to the
                        // single ZdejmijBlokade at the end.
                        Przydział prz = (Przydział)o.Tag;
                        // Six statuses allow editing: in queue, finished/cancelled, piecework in
                        // queue, piecework partly prepared, to be prepared, and partly prepared.
                        // Any other status only shows the warning and then releases the lock.
                        if (prz.StatusPrzydzialu == StatusPrzydzialu.W_kolejce ||
                            prz.StatusPrzydzialu == StatusPrzydzialu.ZakonczonyAnulowany ||
                            prz.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce ||
                            prz.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo ||
                            prz.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania
                            || prz.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo)
                        {
                            // The 1-second timer is off while the dialog is open so the periodic
                            // refresh cannot rebuild nodes that o and stano still point to.
                            timer_1s.Enabled = false;
                            Stanowisko stano = prz.StanowiskoPracownika;
                            // stano is taken before the dialog, so it stays the original station
                            // even if the dialog assigns a new one in ValuePrzydzial1.
                            using (F_NowyPrzydzial fp = new F_NowyPrzydzial())
                            {
                                // ShowDialog gets the allocation and the generator;
                                // ValuePrzydzial1 holds the edited allocation after OK.
                                if (fp.ShowDialog(prz, generatorBloczkow) == DialogResult.OK)
                                {
                                    // Same station: only that station's buffer and its tree node
                                    // are refreshed, and no linked allocations are looked at.
                                    if (stano.Id == fp.ValuePrzydzial1.StanowiskoPracownika_Id)
                                    {
                                        bool blad;
                                        if (stano.Rola == Rola.Pracownik)
                                            this.generatorBloczkow.Buffor_przydzialyStanowisk(out blad, stano.Id, true, null, null, this.FindForm());
                                        else
                                            this.generatorBloczkow.Buffor_przydzialyBrygad(out blad, stano.Id, true, null, null);

                                        var brygada = o.ParentNode;
                                        int topvisible = f_przydzialy.TopVisibleNodeIndex;

                                        brygada.Expanded = false;
                                        brygada.Nodes.Clear();
                                        brygada.Nodes.Add(new object[] { "1", "2" });
                                        Application.DoEvents();
                                        brygada.Expanded = true;

                                        f_przydzialy.TopVisibleNodeIndex = topvisible;
                                    }
                                    else
                                    {
                                        // Linked kits are moved only when the new norm has at
                                        // least one associated kit of kind Skojarzony and the new
                                        // station is a worker station.
                                        if (fp.ValuePrzydzial1.NormaProdukcji != null)
                                            if (fp.ValuePrzydzial1.NormaProdukcji.PowiazaneKomplety.Count(x => x.RodzajPowiazania == RodzajPowiazania.Skojarzony) > 0)
                                                if (fp.ValuePrzydzial1.StanowiskoPracownika.Rola == Rola.Pracownik)
                                                {
                                                    bool blad;
                                                    // The refreshed buffer for the original station is
                                                    // the list searched for linked allocations; it is
                                                    // picked by the original station's role.
                                                    Przydział[] buff =
                                                    stano.Rola == Rola.Pracownik ? 
                                                    this.generatorBloczkow.Buffor_przydzialyStanowisk(out blad, stano.Id, true, null, null, this.FindForm()) :
                                                    this.generatorBloczkow.Buffor_przydzialyBrygad(out blad, stano.Id, true, null, null);

                                                    // Each candidate must pass every nested test before
                                                    // the user is asked. It must be a different
                                                    // allocation of the same order that is still on the
                                                    // original station and has an editable status. The
                                                    // delivery codes must also match (see the next
                                                    // comment), and its product must be one of the
                                                    // norm's associated kits.
                                                    foreach (var pz in buff)
                                                    {
                                                        // Delivery codes are checked only when KodyDostaw is
                                                        // on. Then a candidate passes if its code equals the
                                                        // edited item's code, or if either code is
                                                        // KodUniwersalny. For example, codes A and A pass, A
                                                        // and B fail, and A and the universal code pass.
                                                        if (pz.Id != fp.ValuePrzydzial1.Id)
                                                            if (pz.PozycjaZlecenia.Zlecenie_Id == fp.ValuePrzydzial1.PozycjaZlecenia.Zlecenie_Id)
                                                                if (pz.StanowiskoPracownika_Id == stano.Id)
                                                                    if (pz.StatusPrzydzialu == StatusPrzydzialu.W_kolejce ||
                                                                pz.StatusPrzydzialu == StatusPrzydzialu.ZakonczonyAnulowany ||
                                                                pz.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo ||
                                                                pz.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || 
                                                                pz.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo ||
                                                                pz.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania)
                                                                        if (!Ustawienia.Handler.ParametryMontazysta.KodyDostaw || Ustawienia.Handler.ParametryMontazysta.KodyDostaw && pz.PozycjaZlecenia.KodDostawy == fp.ValuePrzydzial1.PozycjaZlecenia.KodDostawy ||
                                                                Ustawienia.Handler.ParametryMontazysta.KodyDostaw && (pz.PozycjaZlecenia.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny || fp.ValuePrzydzial1.PozycjaZlecenia.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny)
                                                                )
                                                                            if (fp.ValuePrzydzial1.NormaProdukcji.PowiazaneKomplety.Count(k => k.RodzajPowiazania == RodzajPowiazania.Skojarzony && k.Towar_Id == pz.PozycjaZlecenia.IdTw_Sub) > 0)
                                                                            {
                                                                                // Asks once per linked allocation. Only Yes acts; No
                                                                                // and Cancel both skip this allocation and the loop
                                                                                // goes on to the next one.
                                                                                switch (MessageBox.Show("Stanowisko to ma także przydzielony komplet powiązany: " + pz.PozycjaZlecenia.TowarGT.Nazwa + ". Dokonać zmiany Praconika także na nim?", "Komplety powiązane", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                                                                                {
                                                                                    case DialogResult.Yes:

                                                                                        // The try/finally makes sure the lock on the linked
                                                                                        // allocation is released on every exit, including
                                                                                        // each continue that skips it after an error.
                                                                                        try
                                                                                        {
                                                                                            #region Blokada edycji
                                                                                            // id_obj now holds the linked allocation's own Id,
                                                                                            // unlike the first lock, which used the station id.
                                                                                            id_obj = pz.Id;

                                                                                            if (!Blokada.ZalozBlokade(out zablokowano, out bl, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial, id_obj, Ustawienia.Handler.WybranyUżytkownik, 15))
                                                                                            {
                                                                                                MessageBox.Show("Błąd zakładania blokady na Przydziale produkcji", "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                                                // continue inside the try still runs the finally
                                                                                                // block, so a failed lock attempt also calls
                                                                                                // ZdejmijBlokade for pz.Id.
                                                                                                continue;
                                                                                            }
                                                                                            if (!zablokowano)
                                                                                            {
                                                                                                MessageBox.Show("Nie można edytować tego Przydziału ponieważ inny Użytkownik właśnie je modyfikuje: " + bl.Użytkownik + " od: " + bl.Data.DataTimePL(), "Blokada edycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                                                                continue;
                                                                                            }
                                                                                            #endregion

                                                                                            Przydział prz2;
                                                                                            // The linked allocation is reloaded from the
                                                                                            // database (last argument false), and the copy is
                                                                                            // changed; pz stays unchanged and is passed as the
                                                                                            // "before" state to EdytujPrzydzial.
                                                                                            if (!Przydział.Wczytaj(out prz2, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, pz.Id, false))
                                                                                            {
                                                                                                MessageBox.Show("Błąd wczytywania danych o Przydziale", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                                                continue;
                                                                                            }
                                                                                            // Only the station is changed on the linked
                                                                                            // allocation; it gets the same StanowiskoPracownika
                                                                                            // as the edited one.
                                                                                            prz2.StanowiskoPracownika = fp.ValuePrzydzial1.StanowiskoPracownika;

                                                                                            // The mass-element feature id is passed only when
                                                                                            // ElementyMasowe is on, otherwise 0. The last three
                                                                                            // flags come from f_gdzie: index 1 gives
                                                                                            // true,false,false; index 2 gives true,true,false;
                                                                                            // index 3 gives false,false,true; and index 0 gives
                                                                                            // all false.
                                                                                            if (Program.BazaProdukcji.EdytujPrzydzial(out komunikat, pz, prz2,
                                                                                                    Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ?
                                                                                                    Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0,
                                                                                                    Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne,
                                                                                                    fp.f_gdzie.SelectedIndex == 1 || fp.f_gdzie.SelectedIndex == 2,
                                                                                                    fp.f_gdzie.SelectedIndex == 2,
                                                                                                    fp.f_gdzie.SelectedIndex == 3)
                                                                                                    ) ;
                                                                                            else
                                                                                            {
                                                                                                MessageBox.Show("Błąd wczytywania danych o Przydziale", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                                                continue;
                                                                                            }
                                                                                        }
                                                                                        finally
                                                                                        {
                                                                                            // Releases the linked allocation's lock by its own
                                                                                            // Id, whichever way the try block ended.
                                                                                            Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial, pz.Id, Ustawienia.Handler.WybranyUżytkownik);
                                                                                        }
                                                                                        // Leaves the switch only; the foreach goes on with
                                                                                        // the next candidate.
                                                                                        break;
                                                                                }
                                                                            }
                                                    }
                                                }
                                        {
                                            // After the station change, the original station's
                                            // buffer is rebuilt and its node (the parent of the
                                            // edited node) is reloaded, so the moved allocation
                                            // disappears from it.
                                            bool blad;
                                            if (stano.Rola == Rola.Pracownik)
                                                this.generatorBloczkow.Buffor_przydzialyStanowisk(out blad, stano.Id, true, null, null, this.FindForm());
                                            else
                                                this.generatorBloczkow.Buffor_przydzialyBrygad(out blad, stano.Id, true, null, null);

                                            var brygada = o.ParentNode;
                                            int topvisible = f_przydzialy.TopVisibleNodeIndex;

                                            brygada.Expanded = false;
                                            brygada.Nodes.Clear();
                                            brygada.Nodes.Add(new object[] { "1", "2" });
                                            Application.DoEvents();
                                            brygada.Expanded = true;

                                            f_przydzialy.TopVisibleNodeIndex = topvisible;
                                        }
                                        // The new station's buffer is rebuilt next; the node
                                        // refresh below depends on the approximate times it
                                        // computes.
                                        bool bladNowegoStanowiska;
                                        if (fp.ValuePrzydzial1.StanowiskoPracownika.Rola == Rola.Pracownik)
                                            this.generatorBloczkow.Buffor_przydzialyStanowisk(out bladNowegoStanowiska, fp.ValuePrzydzial1.StanowiskoPracownika_Id, true, null, null, this.FindForm());
                                        else
                                            this.generatorBloczkow.Buffor_przydzialyBrygad(out bladNowegoStanowiska, fp.ValuePrzydzial1.StanowiskoPracownika_Id, true, null, null);

                                        // The tree walk runs only when either station is a worker
                                        // station, because only worker nodes are matched below.
                                        if (stano.Rola == Rola.Pracownik || fp.ValuePrzydzial1.StanowiskoPracownika.Rola == Rola.Pracownik)
                                        {
                                            // Worker nodes for the new station can sit at three
                                            // depths (top level, under a process, under a worker),
                                            // so the same refresh and time-label update is
                                            // repeated at each level.
                                            foreach (TreeListNode item in f_przydzialy.Nodes)
                                            {
                                                bool exp = item.Expanded;
                                                // Only nodes that are already loaded are rebuilt:
                                                // more than one child, or a single child that is not
                                                // the "1","2" placeholder. The node must also be a
                                                // worker station with the new station's Id. Its own
                                                // expansion state is kept.
                                                if ((item.Nodes.Count > 1 || (item.Nodes.Count == 1 && item.Nodes[0][0] != "1" && item.Nodes[0][1] != "2"))
                                                    && item.Tag != null && item.Tag is Stanowisko && ((Stanowisko)item.Tag).Rola == Rola.Pracownik && ((Stanowisko)item.Tag).Id == fp.ValuePrzydzial1.StanowiskoPracownika_Id)
                                                {
                                                    int topvisible = f_przydzialy.TopVisibleNodeIndex;
                                                    item.Expanded = false;
                                                    item.Nodes.Clear();
                                                    item.Nodes.Add(new object[] { "1", "2" });
                                                    Application.DoEvents();
                                                    item.Expanded = exp;

                                                    f_przydzialy.TopVisibleNodeIndex = topvisible;
                                                }
                                                if (item.Tag is Stanowisko && ((Stanowisko)item.Tag).Rola == Rola.Pracownik && ((Stanowisko)item.Tag).Id == fp.ValuePrzydzial1.StanowiskoPracownika_Id)
                                                {
                                                    // Piecework-only mode, set globally or on the
                                                    // station, uses PrzyblizoneCzasy. Column 9 shows
                                                    // Item2 in brackets and the time as
                                                    // Item3*60/RozdzielczoscNormyProdukcji formatted
                                                    // with HHmmss; for example, Item3 = 90 with a
                                                    // resolution of 60 passes 90 to HHmmss.
                                                    if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe
                                                        || ((Stanowisko)item.Tag).TrybZadan == TrybZadan.TylkoAkordowe)
                                                         && this.generatorBloczkow.PrzyblizoneCzasy.Any(p => p.Item1 == ((Stanowisko)item.Tag).Id)
                                                         )
                                                        item.SetValue(this.treeListColumn9.AbsoluteIndex, 
                                                            "(" + this.generatorBloczkow.PrzyblizoneCzasy.First(p => p.Item1 == ((Stanowisko)item.Tag).Id).Item2 + 
                                                            ") Czas około: " + (this.generatorBloczkow.PrzyblizoneCzasy.First(p => p.Item1 == ((Stanowisko)item.Tag).Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());
                                                    // In all other modes the queue-based estimates in
                                                    // PrzyblizoneCzasyKolejkowe are used with the same
                                                    // formula. The two conditions exclude each other, so
                                                    // at most one label is written, and none if the
                                                    // station has no entry.
                                                    if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != RodzajePrzydzialow.TylkoAkordowe
                                                        && ((Stanowisko)item.Tag).TrybZadan != TrybZadan.TylkoAkordowe &&
                                                        this.generatorBloczkow.PrzyblizoneCzasyKolejkowe.Any(p => p.Item1 == ((Stanowisko)item.Tag).Id))
                                                        item.SetValue(this.treeListColumn9.AbsoluteIndex,
                                                            "(" + this.generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(p => p.Item1 == ((Stanowisko)item.Tag).Id).Item2 +
                                                            ") Czas około: " + (this.generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(p => p.Item1 == ((Stanowisko)item.Tag).Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());
                                                }
                                                // Descends only into station nodes with the
                                                // brigadier or worker role; other children are
                                                // skipped at this level.
                                                if (item.Tag is Stanowisko && (((Stanowisko)item.Tag).Rola == Rola.Brygadzista || ((Stanowisko)item.Tag).Rola == Rola.Pracownik))
                                                foreach (TreeListNode sub in item.Nodes)//proces
                                                {
                                                    bool exp2 = sub.Expanded;
                                                    if ((sub.Nodes.Count > 1 || (sub.Nodes.Count == 1 && sub.Nodes[0][0] != "1" && sub.Nodes[0][1] != "2")) 
                                                        && sub.Tag != null && sub.Tag is Stanowisko && ((Stanowisko)sub.Tag).Rola == Rola.Pracownik && ((Stanowisko)sub.Tag).Id == fp.ValuePrzydzial1.StanowiskoPracownika_Id)
                                                    {
                                                        int topvisible = f_przydzialy.TopVisibleNodeIndex;
                                                        sub.Expanded = false;
                                                        sub.Nodes.Clear();
                                                        sub.Nodes.Add(new object[] { "1", "2" });
                                                        Application.DoEvents();
                                                        sub.Expanded = exp2;

                                                        f_przydzialy.TopVisibleNodeIndex = topvisible;
                                                    }
                                                    if (sub.Tag is Stanowisko && ((Stanowisko)sub.Tag).Rola == Rola.Pracownik && ((Stanowisko)sub.Tag).Id == fp.ValuePrzydzial1.StanowiskoPracownika_Id)
                                                    {
                                                        if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe
                                                            || ((Stanowisko)sub.Tag).TrybZadan == TrybZadan.TylkoAkordowe)
                                                            && this.generatorBloczkow.PrzyblizoneCzasy.Any(p => p.Item1 == ((Stanowisko)sub.Tag).Id)
                                                            )
                                                            sub.SetValue(this.treeListColumn9.AbsoluteIndex,
                                                                "(" + this.generatorBloczkow.PrzyblizoneCzasy.First(p => p.Item1 == ((Stanowisko)sub.Tag).Id).Item2 +
                                                                ") Czas około: " + (this.generatorBloczkow.PrzyblizoneCzasy.First(p => p.Item1 == ((Stanowisko)sub.Tag).Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());
                                                        if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != RodzajePrzydzialow.TylkoAkordowe
                                                            && ((Stanowisko)sub.Tag).TrybZadan != TrybZadan.TylkoAkordowe &&
                                                            this.generatorBloczkow.PrzyblizoneCzasyKolejkowe.Any(p => p.Item1 == ((Stanowisko)sub.Tag).Id))
                                                            sub.SetValue(this.treeListColumn9.AbsoluteIndex,
                                                                "(" + this.generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(p => p.Item1 == ((Stanowisko)sub.Tag).Id).Item2 +
                                                                ") Czas około: " + (this.generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(p => p.Item1 == ((Stanowisko)sub.Tag).Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());
                                                    }
                                                    // Third level, the worker nodes under a process
                                                    // node; it uses the same placeholder test and the
                                                    // same time-label rules as the two levels above.
                                                    if (sub.Tag is Stanowisko && (((Stanowisko)sub.Tag).Rola == Rola.Brygadzista || ((Stanowisko)sub.Tag).Rola == Rola.Pracownik))
                                                    foreach (TreeListNode sub2 in sub.Nodes)//pracownik
                                                    {
                                                        bool exp3 = sub2.Expanded; ;
                                                        if ((sub2.Nodes.Count > 1 || (sub2.Nodes.Count == 1 && sub2.Nodes[0][0] != "1" && sub2.Nodes[0][1] != "2"))
                                                            && sub2.Tag != null && sub2.Tag is Stanowisko && ((Stanowisko)sub2.Tag).Rola == Rola.Pracownik && ((Stanowisko)sub2.Tag).Id == fp.ValuePrzydzial1.StanowiskoPracownika_Id)
                                                        {
                                                            int topvisible = f_przydzialy.TopVisibleNodeIndex;
                                                            sub2.Expanded = false;
                                                            sub2.Nodes.Clear();
                                                            sub2.Nodes.Add(new object[] { "1", "2" });
                                                            Application.DoEvents();
                                                            sub2.Expanded = exp3;

                                                            f_przydzialy.TopVisibleNodeIndex = topvisible;
                                                        }
                                                        if (sub2.Tag is Stanowisko && ((Stanowisko)sub2.Tag).Rola == Rola.Pracownik && ((Stanowisko)sub2.Tag).Id == fp.ValuePrzydzial1.StanowiskoPracownika_Id)
                                                        {
                                                            if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe 
                                                                || ((Stanowisko)sub2.Tag).TrybZadan == TrybZadan.TylkoAkordowe) 
                                                                && this.generatorBloczkow.PrzyblizoneCzasy.Any(p => p.Item1 == ((Stanowisko)sub2.Tag).Id)
                                                                )
                                                                sub2.SetValue(this.treeListColumn9.AbsoluteIndex, 
                                                                "(" + this.generatorBloczkow.PrzyblizoneCzasy.First(p => p.Item1 == ((Stanowisko)sub2.Tag).Id).Item2 + 
                                                                ") Czas około: " + (this.generatorBloczkow.PrzyblizoneCzasy.First(p => p.Item1 == ((Stanowisko)sub2.Tag).Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());
                                                            if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != RodzajePrzydzialow.TylkoAkordowe
                                                                && ((Stanowisko)sub2.Tag).TrybZadan != TrybZadan.TylkoAkordowe &&
                                                                this.generatorBloczkow.PrzyblizoneCzasyKolejkowe.Any(p => p.Item1 == ((Stanowisko)sub2.Tag).Id))
                                                                sub2.SetValue(this.treeListColumn9.AbsoluteIndex,
                                                                "(" + this.generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(p => p.Item1 == ((Stanowisko)sub2.Tag).Id).Item2 +
                                                                ") Czas około: " + (this.generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(p => p.Item1 == ((Stanowisko)sub2.Tag).Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Second pass: it reloads the "Przydziały na brygadzie:"
                                        // tabulator nodes that list brigade allocations for the
                                        // new station. These hang under the station node, either
                                        // at the top level or under a brigadier.
                                        if (stano.Rola == Rola.Pracownik || fp.ValuePrzydzial1.StanowiskoPracownika.Rola == Rola.Pracownik)
                                            foreach (TreeListNode item in f_przydzialy.Nodes)
                                            {
                                                // The top-level case is a station node whose Id is
                                                // the new station's, whatever its role.
                                                if (item.Tag is Stanowisko && ((Stanowisko)item.Tag).Id == fp.ValuePrzydzial1.StanowiskoPracownika_Id)
                                                    foreach (TreeListNode subtab in item.Nodes)
                                                    {
                                                        bool exptab = subtab.Expanded;
                                                        // A tabulator node is identified by a Tuple2<string,
                                                        // Stanowisko> tag for a worker station, a tag text
                                                        // of "tabulator" and a first cell of "Przydziały na
                                                        // brygadzie:". Like the other nodes, it is reloaded
                                                        // only when its children are already loaded.
                                                        if ((subtab.Nodes.Count > 1 || (subtab.Nodes.Count == 1 && subtab.Nodes[0][0] != "1" && subtab.Nodes[0][1] != "2"))
                                                            && subtab.Tag is Tuple2<string, Stanowisko> && ((Tuple2<string, Stanowisko>)subtab.Tag).Item2.Rola == Rola.Pracownik && subtab.Tag.ToString() == "tabulator" && subtab[0] == "Przydziały na brygadzie:")
                                                        {
                                                            int topvisible = f_przydzialy.TopVisibleNodeIndex;
                                                            subtab.Expanded = false;
                                                            subtab.Nodes.Clear();
                                                            subtab.Nodes.Add(new object[] { "1", "2" });
                                                            Application.DoEvents();
                                                            subtab.Expanded = exptab;

                                                            f_przydzialy.TopVisibleNodeIndex = topvisible;
                                                        }
                                                    }
                                                // The nested case is a brigadier node whose child
                                                // station has the new station's Id; that child's
                                                // tabulator nodes are checked the same way.
                                                if (item.Tag is Stanowisko && ((Stanowisko)item.Tag).Rola == Rola.Brygadzista)
                                                    foreach (TreeListNode sub in item.Nodes)
                                                    {
                                                        if (sub.Tag is Stanowisko && ((Stanowisko)sub.Tag).Id == fp.ValuePrzydzial1.StanowiskoPracownika_Id)
                                                            foreach (TreeListNode subtab in sub.Nodes)
                                                            {
                                                                bool exptab = subtab.Expanded;
                                                                if ((subtab.Nodes.Count > 1 || (subtab.Nodes.Count == 1 && subtab.Nodes[0][0] != "1" && subtab.Nodes[0][1] != "2"))
                                                                    && subtab.Tag is Tuple2<string, Stanowisko> && ((Tuple2<string, Stanowisko>)subtab.Tag).Item2.Rola == Rola.Pracownik && subtab.Tag.ToString() == "tabulator" && subtab[0] == "Przydziały na brygadzie:")
                                                                {
                                                                    int topvisible = f_przydzialy.TopVisibleNodeIndex;
                                                                    subtab.Expanded = false;
                                                                    subtab.Nodes.Clear();
                                                                    subtab.Nodes.Add(new object[] { "1", "2" });
                                                                    Application.DoEvents();
                                                                    subtab.Expanded = exptab;

                                                                    f_przydzialy.TopVisibleNodeIndex = topvisible;
                                                                }
                                                            }
                                                    }
                                            }
                                    }
                                    // Reloads the left-hand list after any successful edit,
                                    // whether or not the station changed.
                                    ZaladujLewaListe(false);
                                }

                                // The countdown is reset again and the timer restarted whatever
                                // the dialog returned, so the auto-refresh starts counting again
                                // after the dialog closes.
                                czas_do_odswiezenia = czas_do_odswiezenia_max;
                                timer_1s.Enabled = true;
                            }
                        }
                        else
                            MessageBox.Show("Edytowac można tylko przydziały o statusie 'Do przygotowania', 'Przygotowane częściowo' oraz 'W kolejce'", "Edycja Przydziału", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Releases the first lock with the saved id_blokady. This runs both after
                        // the dialog and after the status warning.
                        Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial, id_blokady, Ustawienia.Handler.WybranyUżytkownik);
                    }
                }
            }
        }

        #endregion
    }
}
