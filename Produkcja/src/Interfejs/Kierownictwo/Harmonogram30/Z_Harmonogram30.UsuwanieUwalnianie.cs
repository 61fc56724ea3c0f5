/*
 * Handles the schedule screen's actions: deleting and releasing a selected production assignment,
 * switching between the three order tabs, colouring the order trees and assigning order items from
 * a button or a double click. Delete and release follow one path. They check the user's role and
 * access level against the item's position, then take a lock through Blokada.ZalozBlokade, then
 * act, then rebuild the affected branch of f_przydzialy. The three order trees f_zlecenia,
 * f_zlecenia2 and f_zlecenia3 have matching cell-style and double-click handlers. The selected
 * page of xtraTabControl1 decides which tree feeds Przydziel and whose kit filter f_przydzialy
 * copies. The delete, release and assign handlers reset the shared czas_do_odswiezenia counter to
 * czas_do_odswiezenia_max.
 */
using adBazaProdukcja.Encje;
using System;
using System.Drawing;
using System.Windows.Forms;
using adWspolne;
using adBazaProdukcja;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.UstawieniaProdukcja;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{ 
    public partial class Z_Harmonogram30 : UserControl,IZakladkaNV
    {
        /// <summary>
        /// Deletes the assignment held by the first selected node of f_przydzialy, after the
        /// permission and lock checks. It then either rebuilds that node's parent branch or, when
        /// Usuń reports allocation errors, refreshes the whole screen.
        /// </summary>
        [ProdukcjaNV(Name = "Usuń przydział produkcji", ShortName = "Usuń przydział", IconName = "rozbij_bloczek")]
        private void F_Delete_Click(object sender, EventArgs e)
        {
            // Reset before any check, so the counter returns to its maximum even when the
            // selection is empty or the delete is refused.
            czas_do_odswiezenia = czas_do_odswiezenia_max;
            if (f_przydzialy.Selection.Count > 0)
            {
                // Only the first selected node is used; any other selected nodes are ignored.
                DevExpress.XtraTreeList.Nodes.TreeListNode wezel = f_przydzialy.Selection[0];
                // Nodes whose Tag is not a Przydział, such as grouping rows, make the click do
                // nothing.
                if (wezel.Tag != null && wezel.Tag is Przydział)
                {
                    // A brigadier acting outside their own positions is checked here; the test
                    // uses the order item's Stanowisko_Id.
                    if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista && !Ustawienia.Handler.WybranyUzytkownikStanowiska((wezel.Tag as Przydział).PozycjaZlecenia.Stanowisko_Id))
                    {
                        // For such a brigadier, BrakDostepu, TylkoPodglad and TylkoEdycja all
                        // block deletion, and any other access level lets it continue.
                        // DostepDoHarmonogramow is called again for each comparison.
                        if (Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.BrakDostepu ||
                            Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.TylkoPodglad ||
                            Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.TylkoEdycja)
                        {
                            MessageBox.Show("Nie masz uprawnień by usuwać Przydziały produkcji na Harmonogramie innej brygady", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    // A manager is checked against the position of the whole order
                    // (Zlecenie.Stanowisko_Id), not the item's position, and only TylkoPodglad
                    // blocks them.
                    if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik && !Ustawienia.Handler.WybranyUzytkownikStanowiska((wezel.Tag as Przydział).PozycjaZlecenia.Zlecenie.Stanowisko_Id))
                    {
                        if (Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.TylkoPodglad)
                        {
                            MessageBox.Show("Nie masz uprawnień by dokonywać zmian na Harmonogramach swoich Brygadzistów", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    bool czy_zaladowano;
                    Blokada blokada;
                    // The lock is keyed by the worker-position id with object type Przydzial, not
                    // by the id of the single assignment. A false return means the lock could not
                    // be placed at all.
                    if (!Blokada.ZalozBlokade(out czy_zaladowano, out blokada, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial,
                        (wezel.Tag as Przydział).StanowiskoPracownika_Id, Ustawienia.Handler.WybranyUżytkownik, 15))
                    {
                        // Even on a lock error the branch is reloaded before returning, so the
                        // tree shows the data as it now stands.
                        MessageBox.Show("Błąd zakładania blokady na Przydziale produkcji", "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // odswiezenie
                        bool blad;
                        // Workers (Rola.Pracownik) reload the per-position buffer and every other
                        // role reloads the brigade buffer. The blad result is not examined.
                        if ((wezel.Tag as Przydział).StanowiskoPracownika.Rola == Rola.Pracownik) generatorBloczkow.Buffor_przydzialyStanowisk(out blad, (wezel.Tag as Przydział).StanowiskoPracownika_Id, true, null, null, this.FindForm());
                        else generatorBloczkow.Buffor_przydzialyBrygad(out blad, (wezel.Tag as Przydział).StanowiskoPracownika_Id, true);
                        // The parent is captured first because clearing its children removes the
                        // selected node itself.
                        DevExpress.XtraTreeList.Nodes.TreeListNode wezel_parent = wezel.ParentNode;
                        // The top visible row index is saved here and restored after re-expanding,
                        // so the list keeps its scroll position.
                        int visible_przydzialy = f_przydzialy.TopVisibleNodeIndex;
                        wezel_parent.Expanded = false;
                        // After clearing, exactly one child is added so the parent still has a
                        // child node when it is expanded again.
                        wezel_parent.Nodes.Clear();
                        wezel_parent.Nodes.Add("1", "2");
                        // DoEvents processes pending window messages between the collapse and the
                        // expand, which can also run other queued event handlers at this point.
                        Application.DoEvents();
                        wezel_parent.Expanded = true;
                        f_przydzialy.TopVisibleNodeIndex = visible_przydzialy;
                        return;
                    }
                    // ZalozBlokade succeeded but czy_zaladowano is false, so the lock is held by
                    // someone else. In that case blokada carries that user and the time the lock
                    // was taken.
                    if (!czy_zaladowano)
                    {
                        // The lock time is formatted with DataTimePL for the message.
                        MessageBox.Show("Nie można edytować tego Przydziału ponieważ inny Użytkownik właśnie je modyfikuje: " + blokada.Użytkownik.ToString() +
                            " od: " + blokada.Data.DataTimePL(), "Blokada edycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // odswiezenie
                        bool blad;
                        // Same branch rebuild as after a lock error, keyed by the assignment's
                        // worker role.
                        if ((wezel.Tag as Przydział).StanowiskoPracownika.Rola == Rola.Pracownik) generatorBloczkow.Buffor_przydzialyStanowisk(out blad, (wezel.Tag as Przydział).StanowiskoPracownika_Id, true, null, null, this.FindForm());
                        else generatorBloczkow.Buffor_przydzialyBrygad(out blad, (wezel.Tag as Przydział).StanowiskoPracownika_Id, true);
                        DevExpress.XtraTreeList.Nodes.TreeListNode wezel_parent = wezel.ParentNode;
                        int visible_przydzialy = f_przydzialy.TopVisibleNodeIndex;
                        wezel_parent.Expanded = false;
                        wezel_parent.Nodes.Clear();
                        wezel_parent.Nodes.Add("1", "2");
                        Application.DoEvents();
                        wezel_parent.Expanded = true;
                        f_przydzialy.TopVisibleNodeIndex = visible_przydzialy;
                        return;
                    }
                    bool bledy_allokacji;
                    // Usuń reports through bledy_allokacji whether allocation errors occurred
                    // while deleting.
                    Usuń(wezel.Tag as Przydział, out bledy_allokacji);
                    // Without errors only this branch and the left list are reloaded. The node's
                    // Tag is still readable here because the node is not removed until its
                    // parent's children are cleared.
                    if (!bledy_allokacji)
                    {
                        // odswiezenie
                        bool blad;
                        if ((wezel.Tag as Przydział).StanowiskoPracownika.Rola == Rola.Pracownik) generatorBloczkow.Buffor_przydzialyStanowisk(out blad, (wezel.Tag as Przydział).StanowiskoPracownika_Id, true, null, null, this.FindForm());
                        else generatorBloczkow.Buffor_przydzialyBrygad(out blad, (wezel.Tag as Przydział).StanowiskoPracownika_Id, true);
                        DevExpress.XtraTreeList.Nodes.TreeListNode wezel_parent = wezel.ParentNode;
                        int visible_przydzialy = f_przydzialy.TopVisibleNodeIndex;
                        wezel_parent.Expanded = false;
                        wezel_parent.Nodes.Clear();
                        wezel_parent.Nodes.Add("1", "2");
                        Application.DoEvents();
                        wezel_parent.Expanded = true;
                        f_przydzialy.TopVisibleNodeIndex = visible_przydzialy;
                        ZaladujLewaListe(false);
                    }
                    else
                    {
                        // With allocation errors the whole screen is refreshed, not just the one
                        // branch.
                        f_odswiezWszystko_Click(null, null);
                    }
                }
            }
        }
        /// <summary>
        /// Releases the assignment in the first selected node of f_przydzialy. It runs the same
        /// permission and lock checks as delete, then updates only that node's column 7 instead of
        /// rebuilding the branch.
        /// </summary>
        [ProdukcjaNV(Name = "Uwolnij przydział produkcji", ShortName = "Uwolnij przydział", IconName = "rozbij_bloczek")]
        private void f_Uwolnij_Click(object sender, EventArgs e)
        {
            czas_do_odswiezenia = czas_do_odswiezenia_max;
            if (f_przydzialy.Selection.Count > 0)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode wezel = f_przydzialy.Selection[0];
                // The is test is false for a null Tag, so no separate null check is needed.
                if (wezel.Tag is Przydział)
                {
                    // Unlike delete, only BrakDostepu and TylkoPodglad block a brigadier here. A
                    // brigadier with TylkoEdycja can release an assignment on another brigade's
                    // schedule but cannot delete it.
                    if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista && !Ustawienia.Handler.WybranyUzytkownikStanowiska((wezel.Tag as Przydział).PozycjaZlecenia.Stanowisko_Id))
                    {
                        if (Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.BrakDostepu ||
                            Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.TylkoPodglad)
                        {
                            MessageBox.Show("Nie masz uprawnień by dokonywać zmian na Harmonogramie innej brygady", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    // Same manager rule as delete: only TylkoPodglad blocks, checked against the
                    // order's position.
                    if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik && !Ustawienia.Handler.WybranyUzytkownikStanowiska((wezel.Tag as Przydział).PozycjaZlecenia.Zlecenie.Stanowisko_Id))
                    {
                        if (Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.TylkoPodglad)
                        {
                            MessageBox.Show("Nie masz uprawnień by dokonywać zmian na Harmonogramach swoich Brygadzistów", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    bool czy_zaladowano;
                    Blokada blokada;
                    // Same lock as delete, on the worker-position id of the assignment.
                    if (!Blokada.ZalozBlokade(out czy_zaladowano, out blokada, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial,
                        (wezel.Tag as Przydział).StanowiskoPracownika_Id, Ustawienia.Handler.WybranyUżytkownik, 15))
                    {
                        MessageBox.Show("Błąd zakładania blokady na Przydziale produkcji", "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // odswiezenie
                        bool blad;
                        if ((wezel.Tag as Przydział).StanowiskoPracownika.Rola == Rola.Pracownik) generatorBloczkow.Buffor_przydzialyStanowisk(out blad, (wezel.Tag as Przydział).StanowiskoPracownika_Id, true, null, null, this.FindForm());
                        else generatorBloczkow.Buffor_przydzialyBrygad(out blad, (wezel.Tag as Przydział).StanowiskoPracownika_Id, true);
                        DevExpress.XtraTreeList.Nodes.TreeListNode wezel_parent = wezel.ParentNode;
                        int visible_przydzialy = f_przydzialy.TopVisibleNodeIndex;
                        wezel_parent.Expanded = false;
                        wezel_parent.Nodes.Clear();
                        wezel_parent.Nodes.Add("1", "2");
                        Application.DoEvents();
                        wezel_parent.Expanded = true;
                        f_przydzialy.TopVisibleNodeIndex = visible_przydzialy;
                        return;
                    }
                    // The lock belongs to another user; the branch is reloaded and nothing is
                    // released.
                    if (!czy_zaladowano)
                    {
                        MessageBox.Show("Nie można edytować tego Przydziału ponieważ inny Użytkownik właśnie je modyfikuje: " + blokada.Użytkownik.ToString() +
                            " od: " + blokada.Data.DataTimePL(), "Blokada edycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // odswiezenie
                        bool blad;
                        if ((wezel.Tag as Przydział).StanowiskoPracownika.Rola == Rola.Pracownik) generatorBloczkow.Buffor_przydzialyStanowisk(out blad, (wezel.Tag as Przydział).StanowiskoPracownika_Id, true, null, null, this.FindForm());
                        else generatorBloczkow.Buffor_przydzialyBrygad(out blad, (wezel.Tag as Przydział).StanowiskoPracownika_Id, true);
                        DevExpress.XtraTreeList.Nodes.TreeListNode wezel_parent = wezel.ParentNode;
                        int visible_przydzialy = f_przydzialy.TopVisibleNodeIndex;
                        wezel_parent.Expanded = false;
                        wezel_parent.Nodes.Clear();
                        wezel_parent.Nodes.Add("1", "2");
                        Application.DoEvents();
                        wezel_parent.Expanded = true;
                        f_przydzialy.TopVisibleNodeIndex = visible_przydzialy;
                        return;
                    }
                    // No buffer reload follows Zwolnij; the node stays in place and only its
                    // column value changes.
                    Zwolnij((wezel.Tag as Przydział));
                    // Column 7 becomes true only when the flag after Zwolnij is UwolnionyZKolejki,
                    // and false for any other flag value.
                    wezel[7] = (wezel.Tag as Przydział).FlagaUwonienia == FlagaUwonieniaPrzydzialu.UwolnionyZKolejki;
                }
            }
        }
        #region Etapy
        /// <summary>
        /// Handles a tab change. It reloads the left list, then copies the kit filter of the order
        /// tree on the new page into f_przydzialy and clears the contractor filter.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            ZaladujLewaListe(false);
            // Each page pairs with its own order tree: xtraTabPage1 with f_zlecenia, xtraTabPage2
            // with f_zlecenia2, xtraTabPage3 with f_zlecenia3.
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
            {
                f_przydzialy.FiltrKompletow = f_zlecenia.FiltrKompletow;
                f_przydzialy.FiltrKontrahent = "";
            }
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2)
            {
                f_przydzialy.FiltrKompletow = f_zlecenia2.FiltrKompletow;
                f_przydzialy.FiltrKontrahent = "";
            }
            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
            {
                f_przydzialy.FiltrKompletow = f_zlecenia3.FiltrKompletow;
                f_przydzialy.FiltrKontrahent = "";
            }
            // Runs even when the selected page is none of the three, in which case the filters
            // keep their previous values.
            f_przydzialy.Refresh();
        }
        
        #endregion

        /// <summary>
        /// Nodes with a null Tag keep the default look. Position (Stanowisko) nodes get word wrap.
        /// A non-null column 5 must hold a Color, because the unboxing cast throws for any other
        /// type.
        /// </summary>
        private void f_zlecenia_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                if (e.Node.Tag is adBazaProdukcja.Encje.Stanowisko)
                {
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                }
                if (e.Node[5] != null)
                {
                    // Setting both BackColor and BackColor2 to the same colour gives a flat fill
                    // with no gradient.
                    e.Appearance.BackColor = (Color)e.Node[5];
                    e.Appearance.BackColor2 = (Color)e.Node[5];
                }
            }
        }

        /// <summary>
        /// Same styling rules as f_zlecenia_NodeCellStyle, applied to the second order tree.
        /// </summary>
        private void f_zlecenia2_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                if (e.Node.Tag is adBazaProdukcja.Encje.Stanowisko)
                {
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                }
                if (e.Node[5] != null)
                {
                    e.Appearance.BackColor = (Color)e.Node[5];
                    e.Appearance.BackColor2 = (Color)e.Node[5];
                }
            }
        }

        /// <summary>
        /// Same styling rules as f_zlecenia_NodeCellStyle, applied to the third order tree.
        /// </summary>
        private void f_zlecenia3_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                if (e.Node.Tag is adBazaProdukcja.Encje.Stanowisko)
                {
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                }
                if (e.Node[5] != null)
                {
                    e.Appearance.BackColor = (Color)e.Node[5];
                    e.Appearance.BackColor2 = (Color)e.Node[5];
                }
            }
        }

        /// <summary>
        /// Assigns the selected item of whichever order tree is on the current tab, with timer_1s
        /// stopped while Przydziel runs.
        /// </summary>
        [ProdukcjaNV(Name = "Przydziel pozycję zlecenia", ShortName = "Przydziel pozycję", IconName = "rozbij_bloczek")]
        private void f_przydziel_Click(object sender, EventArgs e)
        {
            // timer_1s is off for the whole Przydziel call and is switched on again only after the
            // counter reset. If Przydziel throws, the timer stays disabled.
            timer_1s.Enabled = false;
            // The three page checks are exclusive, and when no page matches nothing is assigned
            // but the counter is still reset.
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1) Przydziel(f_zlecenia);
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2) Przydziel(f_zlecenia2);
            if (xtraTabControl1.SelectedTabPage == xtraTabPage3) Przydziel(f_zlecenia3);
            czas_do_odswiezenia = czas_do_odswiezenia_max;
            timer_1s.Enabled = true;
        }

        /// <summary>
        /// Ctrl plus double click opens the order of the selected item. A plain double click
        /// assigns the selected item through Przydziel.
        /// </summary>
        private void f_zlecenia_DoubleClick(object sender, EventArgs e)
        {
            // Bitwise test, so Ctrl counts as held even when Shift or Alt are pressed with it.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                // Any role other than brigadier or manager may open the order, and so may a
                // brigadier whose order access is not BrakDostepu. A manager is never let through
                // on this path.
                if (!(Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik) ||
                    (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista && Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(Ustawienia.Handler.WybranyUżytkownik) != DostepDoZlecenProdukcji.BrakDostepu))
                {
                    if (f_zlecenia.Selection.Count > 0)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode treeList = f_zlecenia.Selection[0];
                        // Only order-item nodes open an order; other node types are ignored.
                        if (treeList.Tag is PozycjaZlecenia)
                        {
                            PozycjaZlecenia pozycjaZlecenia = (PozycjaZlecenia)treeList.Tag;
                            // The popup is opened by the item's parent order id, and everything is
                            // refreshed once PopUp returns.
                            ZleceniaProdukcji.F_Zlecenie.PopUp(pozycjaZlecenia.Zlecenie_Id);
                            f_odswiezWszystko_Click(null, null);
                        }
                    }
                }
            }
            else
            {
                // A brigadier may always assign by double click. A manager may only with
                // PelnyDostep, and any other role does nothing.
                if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista || 
                    (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik && Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.PelnyDostep))
                    Przydziel(f_zlecenia);
            }
        }

        /// <summary>
        /// Same Ctrl and plain double-click rules as f_zlecenia_DoubleClick, applied to the second
        /// order tree.
        /// </summary>
        private void f_zlecenia2_DoubleClick(object sender, EventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (!(Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik) ||
                    (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista && Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(Ustawienia.Handler.WybranyUżytkownik) != DostepDoZlecenProdukcji.BrakDostepu))
                {
                    if (f_zlecenia2.Selection.Count > 0)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode treeList = f_zlecenia2.Selection[0];
                        if (treeList.Tag is PozycjaZlecenia)
                        {
                            PozycjaZlecenia pozycjaZlecenia = (PozycjaZlecenia)treeList.Tag;
                            ZleceniaProdukcji.F_Zlecenie.PopUp(pozycjaZlecenia.Zlecenie_Id);
                            f_odswiezWszystko_Click(null, null);
                        }
                    }
                }
            }
            else
            {
                if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista ||
                    (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik && Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.PelnyDostep))
                    Przydziel(f_zlecenia2);
            }
        }

        /// <summary>
        /// Same Ctrl and plain double-click rules as f_zlecenia_DoubleClick, applied to the third
        /// order tree.
        /// </summary>
        private void f_zlecenia3_DoubleClick(object sender, EventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (!(Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik) ||
                    (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista && Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(Ustawienia.Handler.WybranyUżytkownik) != DostepDoZlecenProdukcji.BrakDostepu))
                {
                    if (f_zlecenia3.Selection.Count > 0)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode treeList = f_zlecenia3.Selection[0];
                        if (treeList.Tag is PozycjaZlecenia)
                        {
                            PozycjaZlecenia pozycjaZlecenia = (PozycjaZlecenia)treeList.Tag;
                            ZleceniaProdukcji.F_Zlecenie.PopUp(pozycjaZlecenia.Zlecenie_Id);
                            f_odswiezWszystko_Click(null, null);
                        }
                    }
                }
            }
            else
            {
                if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista ||
                    (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik && Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.PelnyDostep))
                    Przydziel(f_zlecenia3);
            }
        }
    }
}
