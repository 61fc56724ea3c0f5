/*
 * Event handlers for the schedule control's trees and filter pickers. Double-clicking an
 * assignment in f_przydzialy opens one of three dialogs: preparation, pallet reservation or raw
 * materials, chosen from the assignment's preparation kind, its correction kind and the settings
 * in Ustawienia.Handler. After a preparation or pallet dialog it calls generatorBloczkow and
 * rebuilds the parent node's children, keeping the scroll position. Selection changes switch the
 * command buttons on or off from the user's role, workstation membership and per-user access
 * levels. Filter pickers save the user's choice in the individual parameters before reloading the
 * left list, and a tooltip handler explains the state and select images and two cell columns.
 */
using ProdukcjaNX;
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using NexoSfera;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using adKontrolki;
using DevExpress.XtraScheduler;
using Produkcja.Interfejs;
using Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji;
using Produkcja.Interfejs.Kontrolki;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    using Encje = adBazaProdukcja.Encje;
    public partial class Z_Harmonogram30 : UserControl, IZakladkaNV
    {
        /// <summary>
        /// Acts only on the first selected node. With Ctrl held it runs the edit command, and only
        /// if f_edytuj is enabled. Without Ctrl, nodes whose Tag is not a Przydział are ignored.
        /// </summary>
        private void f_przydzialy_DoubleClick(object sender, EventArgs e)
        {
            if (f_przydzialy.Selection.Count > 0)
            {
                TreeListNode node = f_przydzialy.Selection[0];
                if (node != null)
                {
                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        if (f_edytuj.Enabled)
                            f_edytuj_Click(null, null);
                    }
                    else
                    {

                        // Group and other non-assignment nodes fall through here, so
                        // double-clicking them does nothing.
                        if (node.Tag is Encje.Przydział)
                        {
                            Encje.Przydział przydzial = ((Encje.Przydział)node.Tag);

                            // When true, the preparation dialog is opened instead of the pallet or
                            // raw-material dialogs.
                            Boolean zawieszAktualizacje = false;

                            // The condition passes when WydaniaNaBrygade is true, or when it is
                            // false and the assignment's workstation role is Pracownik. For
                            // example, a brigade assignment with WydaniaNaBrygade false skips the
                            // preparation check entirely and goes on to the pallet or raw-material
                            // branch.
                            if ((Ustawienia.Handler.ParametryZaopatrzenie.WydaniaNaBrygade == false && przydzial.StanowiskoPracownika.Rola == Encje.Rola.Pracownik)
                                || Ustawienia.Handler.ParametryZaopatrzenie.WydaniaNaBrygade == true)
                            {
                                // The preparation kind is read from the production norm when one
                                // is set, and from RodzajPrzygotowania_z_reki otherwise. Any of
                                // Wymaga, WymagaBezMM, WymagaProste or WymagaProsteBezMM selects
                                // the preparation dialog, and every other kind leaves the flag
                                // false.
                                if (przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.RodzajPrzygotowania == Encje.RodzajPrzygotowania.Wymaga)
                                    zawieszAktualizacje = true;
                                else if (przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.RodzajPrzygotowania == Encje.RodzajPrzygotowania.WymagaBezMM)
                                    zawieszAktualizacje = true;
                                else if (przydzial.NormaProdukcji == null && przydzial.RodzajPrzygotowania_z_reki == Encje.RodzajPrzygotowania.Wymaga)
                                    zawieszAktualizacje = true;
                                else if (przydzial.NormaProdukcji == null && przydzial.RodzajPrzygotowania_z_reki == Encje.RodzajPrzygotowania.WymagaBezMM)
                                    zawieszAktualizacje = true;
                                else if (przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.RodzajPrzygotowania == Encje.RodzajPrzygotowania.WymagaProste)
                                    zawieszAktualizacje = true;
                                else if (przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.RodzajPrzygotowania == Encje.RodzajPrzygotowania.WymagaProsteBezMM)
                                    zawieszAktualizacje = true;
                                else if (przydzial.NormaProdukcji == null && przydzial.RodzajPrzygotowania_z_reki == Encje.RodzajPrzygotowania.WymagaProste)
                                    zawieszAktualizacje = true;
                                else if (przydzial.NormaProdukcji == null && przydzial.RodzajPrzygotowania_z_reki == Encje.RodzajPrzygotowania.WymagaProsteBezMM)
                                    zawieszAktualizacje = true;
                                else
                                    zawieszAktualizacje = false;
                            }


                            if (zawieszAktualizacje == true)
                            {
                                // Alt is read once and used twice: it is passed to the dialog, and
                                // while held it also skips the buffer rebuild and tree refresh
                                // below.
                                Boolean alt = ModifierKeys.HasFlag(Keys.Alt);

                                F_PrzygotowanieProdukcji.PopUp(przydzial, alt);

                                if (alt == false)
                                {
                                    Boolean blad;
                                    // Assignments on a Pracownik workstation are rebuilt with the
                                    // per-workstation method, which also receives the owning form.
                                    // All other roles use the brigade method.
                                    if (przydzial.StanowiskoPracownika.Rola == Encje.Rola.Pracownik)
                                        generatorBloczkow.Buffor_przydzialyStanowisk(out blad, przydzial.StanowiskoPracownika_Id, true, null, null, FindForm());
                                    else
                                        generatorBloczkow.Buffor_przydzialyBrygad(out blad, przydzial.StanowiskoPracownika_Id, true, null, null);

                                    // The parent is collapsed, cleared and given one new node with
                                    // cells "1" and "2", then expanded again. TopVisibleNodeIndex
                                    // is saved in nr first and restored last, so the list does not
                                    // jump after the rebuild.
                                    TreeListNode parent = node.ParentNode;
                                    var nr = f_przydzialy.TopVisibleNodeIndex;
                                    parent.Expanded = false;
                                    parent.Nodes.Clear();
                                    parent.Nodes.Add(new object[2] { "1", "2" });

                                    // Lets the control process the messages queued by the collapse
                                    // and clear before the parent is expanded again.
                                    System.Windows.Forms.Application.DoEvents();

                                    parent.Expanded = true;
                                    f_przydzialy.TopVisibleNodeIndex = nr;
                                }
                            }
                            else
                            {
                                // The pallet reservation dialog is used only when all three hold:
                                // a norm is set, its correction kind is ProdukcjaPaletami or
                                // ProdukcjaPaletamiAdv, and RezerwacjaPalet is on in the
                                // technologist settings. Anything else goes to the raw-material
                                // dialog.
                                if (przydzial.NormaProdukcji != null
                                    && (przydzial.NormaProdukcji.KorygowanieSkladnikow == Encje.RodzajKorygowania.ProdukcjaPaletami || przydzial.NormaProdukcji.KorygowanieSkladnikow == Encje.RodzajKorygowania.ProdukcjaPaletamiAdv)
                                    && Ustawienia.Handler.ParametryTechnolog.RezerwacjaPalet)
                                {
                                    // As in the preparation branch, holding Alt is forwarded to
                                    // the dialog and suppresses the refresh.
                                    Boolean alt = ModifierKeys.HasFlag(Keys.Alt);

                                    var result = F_RezerwacjaPalet.PopUp(przydzial.Id, alt);

                                    // The tree is rebuilt only when the dialog returns Abort or
                                    // OK. Cancel or any other result leaves the nodes as they are.
                                    if (alt == false && (result == DialogResult.Abort || result == DialogResult.OK))
                                    {
                                        Boolean blad;
                                        if (przydzial.StanowiskoPracownika.Rola == Encje.Rola.Pracownik)
                                            generatorBloczkow.Buffor_przydzialyStanowisk(out blad, przydzial.StanowiskoPracownika_Id, true, null, null, FindForm());
                                        else
                                            generatorBloczkow.Buffor_przydzialyBrygad(out blad, przydzial.StanowiskoPracownika_Id, true, null, null);

                                        // Here the parent is taken from the focused node, and the
                                        // same collapse, clear, expand and scroll-restore sequence
                                        // follows.
                                        TreeListNode parent = f_przydzialy.FocusedNode.ParentNode;
                                        var nr = f_przydzialy.TopVisibleNodeIndex;
                                        parent.Expanded = false;
                                        parent.Nodes.Clear();
                                        parent.Nodes.Add(new object[2] { "1", "2" });

                                        System.Windows.Forms.Application.DoEvents();

                                        parent.Expanded = true;
                                        f_przydzialy.TopVisibleNodeIndex = nr;
                                    }
                                }
                                else
                                {
                                    // After the raw-material dialog no rebuild is done. Only cell
                                    // 7 of the node is set, to true when the assignment's flag is
                                    // UwolnionyZKolejki and false otherwise.
                                    F_Surowce.PopUp(przydzial);
                                    node[7] = przydzial.FlagaUwonienia == Encje.FlagaUwonieniaPrzydzialu.UwolnionyZKolejki;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Several checks can fire for one key press, because each if is tested separately. F5
        /// always refreshes everything and marks the key handled.
        /// </summary>
        private void f_przydzialy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                f_odswiezWszystko_Click(sender, e);
                e.Handled = true;
            }

            // The navigation shortcuts exist only for the Kierownik role. Each one runs its
            // command only if the matching button is enabled, so access rules set in
            // SelectionChanged also block the keys.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Encje.Rola.Kierownik) // kierownik
            {
                // Ctrl+Home runs f_XX.
                if (e.Control && e.KeyCode == Keys.Home)
                {
                    if (f_XX.Enabled)
                    {
                        f_XX_Click(sender, e);
                        e.Handled = true;
                    }
                }
                // Ctrl+Up and Ctrl+PageUp both run f_X.
                if ((e.Control && e.KeyCode == Keys.Up || e.Control && e.KeyCode == Keys.PageUp))
                {
                    if (f_X.Enabled)
                    {
                        f_X_Click(sender, e);
                        e.Handled = true;
                    }
                }
                // Ctrl+Down and Ctrl+PageDown both run f_V.
                if (e.Control && e.KeyCode == Keys.Down || e.Control && e.KeyCode == Keys.PageDown)
                {
                    if (f_V.Enabled)
                    {
                        f_V_Click(sender, e);
                        e.Handled = true;
                    }
                }
                // Ctrl+End runs f_VV.
                if (e.Control && e.KeyCode == Keys.End)
                {
                    if (f_VV.Enabled)
                    {
                        f_VV_Click(sender, e);
                        e.Handled = true;
                    }
                }
            }
            // The Modifiers test requires Ctrl alone, so Ctrl+Shift+E does not expand. Ctrl+E
            // expands all nodes and Ctrl+G collapses them. Neither marks the key handled.
            if (e.Modifiers == Keys.Control)
            {
                if (e.KeyCode == Keys.E)
                    f_przydzialy.ExpandAll();
                if (e.KeyCode == Keys.G)
                    f_przydzialy.CollapseAll();
            }
        }

        /// <summary>
        /// F5 refreshes everything, as in the assignment tree, but the key is not marked handled
        /// here.
        /// </summary>
        private void f_zlecenia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                f_odswiezWszystko_Click(sender, e);
            }
        }

        /// <summary>
        /// Same F5 refresh as f_zlecenia_KeyDown, for the second order tree.
        /// </summary>
        private void f_zlecenia2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                f_odswiezWszystko_Click(sender, e);
            }
        }

        /// <summary>
        /// Same F5 refresh, for the third order tree.
        /// </summary>
        private void f_zlecenia3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                f_odswiezWszystko_Click(sender, e);
            }
        }

        /// <summary>
        /// Saves the chosen product group's Id for the current user, or 0 when nothing or an empty
        /// value is chosen. Any exception while saving is swallowed, so the left list is reloaded
        /// in every case.
        /// </summary>
        private void f_filtrGrupa_Wybrano(object sender, EventArgs e)
        {
            try
            {
                if (f_filtrGrupa.WybranaOpcja != null && f_filtrGrupa.WybranaOpcja.Wartosc != null)
                    Ustawienia.Handler.ParametryIndywidualne.HarmonogramPozycjeGrupa(Ustawienia.Handler.WybranyUżytkownik, ((tordeTo.Encje.IGrupaTowaruERP)f_filtrGrupa.WybranaOpcja.Wartosc).Id);
                else
                    Ustawienia.Handler.ParametryIndywidualne.HarmonogramPozycjeGrupa(Ustawienia.Handler.WybranyUżytkownik, 0);
            }
            catch { }
            ZaladujLewaListe(false);
        }

        /// <summary>
        /// Saves the chosen assignment status for the current user, with StatusPrzydzielania.NONE
        /// when no option or an empty value is chosen. Errors are swallowed before the reload.
        /// </summary>
        private void f_filtrStatus_Wybrano(object sender, EventArgs e)
        {
            try
            {
                if (f_filtrStatus.WybranaOpcja != null && f_filtrStatus.WybranaOpcja.Wartosc != null)
                    Ustawienia.Handler.ParametryIndywidualne.HarmonogramPozycjeStatusPrzydzielania(Ustawienia.Handler.WybranyUżytkownik, (StatusPrzydzielania)f_filtrStatus.WybranaOpcja.Wartosc);
                else
                    Ustawienia.Handler.ParametryIndywidualne.HarmonogramPozycjeStatusPrzydzielania(Ustawienia.Handler.WybranyUżytkownik, StatusPrzydzielania.NONE);
            }
            catch { }
            ZaladujLewaListe(false);
        }

        /// <summary>
        /// Saves the chosen deadline status for the current user, with StatusTerminu.NONE when
        /// nothing is chosen. As with the other filters, the reload runs even if saving throws.
        /// </summary>
        private void f_filtrTermin_Wybrano(object sender, EventArgs e)
        {
            try
            {
                if (f_filtrTermin.WybranaOpcja != null && f_filtrTermin.WybranaOpcja.Wartosc != null)
                    Ustawienia.Handler.ParametryIndywidualne.HarmonogramStatusTerminu(Ustawienia.Handler.WybranyUżytkownik, (StatusTerminu)f_filtrTermin.WybranaOpcja.Wartosc);
                else
                    Ustawienia.Handler.ParametryIndywidualne.HarmonogramStatusTerminu(Ustawienia.Handler.WybranyUżytkownik, StatusTerminu.NONE);
            }
            catch { }
            ZaladujLewaListe(false);
        }

        /// <summary>
        /// Reloads the left list with the same false argument the filter handlers pass, leaving the
        /// saved filter settings unchanged.
        /// </summary>
        [ProdukcjaNV(Name = "Odśwież listę pozycji", ShortName = "Odśwież pozycje", IconName = "rozbij_bloczek")]
        private void f_odswiezLewa_Click(object sender, EventArgs e)
        {
            ZaladujLewaListe(false);
        }

        /// <summary>
        /// Nothing changes when the selection is empty, so the buttons keep their last state. Both
        /// role blocks read only the first selected node.
        /// </summary>
        private void f_przydzialy_SelectionChanged(object sender, EventArgs e)
        {
            var userRole = Ustawienia.Handler.WybranyUżytkownik.Rola;
            ///Obsługa przycisków dla roli zaopatrzeniowca
            if (userRole == Encje.Rola.Pracownik || userRole == Encje.Rola.Pracownik)
            {
                if (f_przydzialy.Selection.Count > 0)
                {
                    TreeListNode node = f_przydzialy.Selection[0];
                    // For Pracownik only the dependencies button is touched. It is enabled for an
                    // assignment unless the licence kind is ENOVA.
                    if (node.Tag is Encje.Przydział)
                    {
                        if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != adLicencja.RodzajPosiadanejLicencji.ENOVA)
                            f_zaleznosciPrzydzialu.Enabled = true;
                        else
                            f_zaleznosciPrzydzialu.Enabled = false;
                    }
                }
            }

            ///Obsługa przycisków dla ról kierowniczych i uwalniających
            if (userRole == Encje.Rola.Kierownik || userRole == Encje.Rola.Kierownik || userRole == Encje.Rola.Brygadzista)
            {
                // This block covers the Kierownik and Brygadzista roles. The dependencies button
                // follows the same ENOVA rule, and then each role's own checks decide the other
                // buttons.
                if (f_przydzialy.Selection.Count > 0)
                {
                    TreeListNode node = f_przydzialy.Selection[0];
                    if (node.Tag is Encje.Przydział)
                    {
                        var przydzial = ((Encje.Przydział)node.Tag);

                        if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != adLicencja.RodzajPosiadanejLicencji.ENOVA)
                            f_zaleznosciPrzydzialu.Enabled = true;
                        else
                            f_zaleznosciPrzydzialu.Enabled = false;

                        // First pass for Kierownik, by the workstation of the order position. When
                        // the user does not belong to it, BrakDostepu and TylkoPodglad switch all
                        // edit buttons off, and TylkoEdycja switches off only delete. Any other
                        // access level leaves the buttons as they were.
                        if (userRole == Encje.Rola.Kierownik)
                        {
                            if (!Ustawienia.Handler.WybranyUzytkownikStanowiska(przydzial.PozycjaZlecenia.Stanowisko_Id))
                            {
                                if (Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) == Produkcja.UstawieniaProdukcja.DostepDoHarmonogramow.BrakDostepu
                                    || Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) == Produkcja.UstawieniaProdukcja.DostepDoHarmonogramow.TylkoPodglad)
                                {
                                    f_edytuj.Enabled = false;
                                    f_X.Enabled = false;
                                    f_XX.Enabled = false;
                                    f_V.Enabled = false;
                                    f_VV.Enabled = false;
                                    f_Uwolnij.Enabled = false;
                                    F_Delete.Enabled = false;
                                }

                                if (Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) == Produkcja.UstawieniaProdukcja.DostepDoHarmonogramow.TylkoEdycja)
                                {
                                    F_Delete.Enabled = false;
                                }
                            }
                            else
                            {
                                // When the user belongs to the position's workstation, every edit
                                // button is enabled. f_Uwolnij is switched on only with the
                                // Uwalnianie licence and otherwise keeps its current state.
                                f_edytuj.Enabled = true;
                                f_X.Enabled = true;
                                f_XX.Enabled = true;
                                f_V.Enabled = true;
                                f_VV.Enabled = true;
                                if (Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.Uwalnianie])
                                    f_Uwolnij.Enabled = true;
                                F_Delete.Enabled = true;
                            }
                        }

                        // Second pass for Kierownik, by the workstation of the order, or its
                        // parent workstation when one exists. It runs after the first pass, so its
                        // result overrides it. For example, an access level of TylkoPodglad here
                        // disables everything even if the first pass enabled it.
                        if (userRole == Encje.Rola.Kierownik)
                        {
                            // Ojciec is checked for null before Ojciec_Id is used, so an order
                            // workstation without a parent falls back to the direct check only.
                            if (Ustawienia.Handler.WybranyUzytkownikStanowiska(przydzial.PozycjaZlecenia.Zlecenie.Stanowisko_Id) || (przydzial.PozycjaZlecenia.Zlecenie.Stanowisko.Ojciec != null &&
                                Ustawienia.Handler.WybranyUzytkownikStanowiska(przydzial.PozycjaZlecenia.Zlecenie.Stanowisko.Ojciec_Id)))
                            {
                                if (Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(Ustawienia.Handler.WybranyUżytkownik) == Produkcja.UstawieniaProdukcja.DostepDoHarmonogramow.TylkoPodglad)
                                {
                                    f_edytuj.Enabled = false;
                                    f_X.Enabled = false;
                                    f_XX.Enabled = false;
                                    f_V.Enabled = false;
                                    f_VV.Enabled = false;
                                    f_Uwolnij.Enabled = false;
                                    F_Delete.Enabled = false;
                                }

                                // TylkoEdycja allows moving and editing but always disables
                                // delete.
                                if (Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(Ustawienia.Handler.WybranyUżytkownik) == Produkcja.UstawieniaProdukcja.DostepDoHarmonogramow.TylkoEdycja)
                                {
                                    f_edytuj.Enabled = true;
                                    f_X.Enabled = true;
                                    f_XX.Enabled = true;
                                    f_V.Enabled = true;
                                    f_VV.Enabled = true;
                                    if (Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.Uwalnianie])
                                        f_Uwolnij.Enabled = true;
                                    F_Delete.Enabled = false;
                                }

                                // EdycjaUsuwanie and PelnyDostep both enable every button, delete
                                // included. Release still depends on the Uwalnianie licence.
                                if (Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(Ustawienia.Handler.WybranyUżytkownik) == Produkcja.UstawieniaProdukcja.DostepDoHarmonogramow.EdycjaUsuwanie
                                    || Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(Ustawienia.Handler.WybranyUżytkownik) == Produkcja.UstawieniaProdukcja.DostepDoHarmonogramow.PelnyDostep)
                                {
                                    f_edytuj.Enabled = true;
                                    f_X.Enabled = true;
                                    f_XX.Enabled = true;
                                    f_V.Enabled = true;
                                    f_VV.Enabled = true;
                                    if (Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.Uwalnianie])
                                        f_Uwolnij.Enabled = true;
                                    F_Delete.Enabled = true;
                                }
                            }
                            else
                            {
                                // A manager who belongs to neither the order's workstation nor its
                                // parent gets every edit button disabled, whatever the first pass
                                // decided.
                                f_edytuj.Enabled = false;
                                f_X.Enabled = false;
                                f_XX.Enabled = false;
                                f_V.Enabled = false;
                                f_VV.Enabled = false;
                                f_Uwolnij.Enabled = false;
                                F_Delete.Enabled = false;
                            }
                        }

                        // For Brygadzista only the release button is set, and only PelnyDostep for
                        // release on the schedule enables it. The other buttons are not changed
                        // for this role.
                        if (userRole == Encje.Rola.Brygadzista)
                        {
                            if (Ustawienia.Handler.ParametryIndywidualne.DostepDoUwalnianiaNaHarmonogramie(Ustawienia.Handler.WybranyUżytkownik) == Produkcja.UstawieniaProdukcja.DostepDoUwalnianiaNaHarmonogramie.PelnyDostep)
                            {
                                ///Obsługa dostępu w drzewie zleceń na harmonogramie
                                f_Uwolnij.Enabled = true;
                            }
                            else
                            {
                                f_Uwolnij.Enabled = false;
                            }
                        }
                    }
                    else
                    {
                        // Reached only for Kierownik or Brygadzista when the selected node is not
                        // an assignment. All commands are disabled, including dependencies.
                        f_edytuj.Enabled = false;
                        f_X.Enabled = false;
                        f_XX.Enabled = false;
                        f_V.Enabled = false;
                        f_VV.Enabled = false;
                        f_Uwolnij.Enabled = false;
                        F_Delete.Enabled = false;
                        f_zaleznosciPrzydzialu.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Has no body, so a focus change alone does nothing. Button state follows
        /// SelectionChanged.
        /// </summary>
        private void f_przydzialy_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) { }

        /// <summary>
        /// Has no body, so focusing an order node triggers nothing here.
        /// </summary>
        private void f_zlecenia_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) { }

        /// <summary>
        /// Root nodes are always kept visible and marked handled, so the default filter never hides
        /// them. Deeper nodes are left to the default filtering.
        /// </summary>
        private void f_zlecenia_FilterNode(object sender, FilterNodeEventArgs e)
        {
            if (e.Node.ParentNode == null)
            {
                e.Node.Visible = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Roots stay visible. A deeper node with at least one child that is Visible at this moment
        /// is forced visible, so a matching child keeps its parent shown. Other nodes fall back to
        /// the default filter.
        /// </summary>
        private void f_zlecenia2_FilterNode(object sender, FilterNodeEventArgs e)
        {
            if (e.Node.ParentNode == null)
            {
                e.Node.Visible = true;
                e.Handled = true;
            }
            else
            {
                if (e.Node.Nodes != null && e.Node.Nodes.Count > 0)
                {
                    foreach (TreeListNode node in e.Node.Nodes)
                    {
                        if (node.Visible == true)
                        {
                            e.Node.Visible = true;
                            e.Handled = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same rule as f_zlecenia2_FilterNode, for the third order tree.
        /// </summary>
        private void f_zlecenia3_FilterNode(object sender, FilterNodeEventArgs e)
        {
            if (e.Node.ParentNode == null)
            {
                e.Node.Visible = true;
                e.Handled = true;
            }
            else
            {
                if (e.Node.Nodes != null && e.Node.Nodes.Count > 0)
                {
                    foreach (TreeListNode node in e.Node.Nodes)
                    {
                        if (node.Visible == true)
                        {
                            e.Node.Visible = true;
                            e.Handled = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the assignment tree gets tooltips, built from the hit-test at the mouse position.
        /// Each if is tested separately, so the last match for a hit sets e.Info.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl == f_przydzialy)
            {
                TreeListHitInfo info = f_przydzialy.CalcHitInfo(e.ControlMousePosition);

                // State image indexes 0 to 3 each map to one status message. Any other index shows
                // no tooltip.
                if (info.HitInfoType == HitInfoType.StateImage)
                {
                    if (info.Node.StateImageIndex == 0)
                    {
                        e.Info = new DevExpress.Utils.ToolTipControlInfo(info.Node, "Brak surowców na magazynie");
                    }
                    if (info.Node.StateImageIndex == 1)
                    {
                        e.Info = new DevExpress.Utils.ToolTipControlInfo(info.Node, "Przydział może już zostać rozpoczęty przez Pracownika");
                    }
                    if (info.Node.StateImageIndex == 2)
                    {
                        e.Info = new DevExpress.Utils.ToolTipControlInfo(info.Node, "Przydział ten oczekuje na inne zależne przydziały, które są już gotowe ale nie zaakceptowane");
                    }
                    if (info.Node.StateImageIndex == 3)
                    {
                        e.Info = new DevExpress.Utils.ToolTipControlInfo(info.Node, "Przydział ten oczekuje na inne zależne przydziały, które są w produkcji");
                    }
                }
                // A non-zero select image shows the assignment's own flag, as its description
                // followed by the flag note. This happens only when the Tag is a Przydział with
                // FlagaWlasna set.
                if (info.HitInfoType == HitInfoType.SelectImage)
                {
                    if (info.Node.SelectImageIndex != 0)
                    {
                        if (info.Node.Tag != null && info.Node.Tag is Encje.Przydział && ((Encje.Przydział)info.Node.Tag).FlagaWlasna != null)
                        {
                            e.Info = new DevExpress.Utils.ToolTipControlInfo(info.Node, ((Encje.Przydział)info.Node.Tag).FlagaWlasna.Opis + ": " + ((Encje.Przydział)info.Node.Tag).FlagaWlasnaUwaga);
                        }
                    }
                }
                if (info.HitInfoType == HitInfoType.Cell)
                {
                    // The treeListColumn8 cell explains, from PasujeStanMaszyny, whether starting
                    // work needs a machine changeover.
                    if (info.Column.AbsoluteIndex == treeListColumn8.AbsoluteIndex)

                    {
                        if (info.Node.Tag is Encje.Przydział && ((Encje.Przydział)info.Node.Tag).PasujeStanMaszyny == false)
                        {
                            e.Info = new DevExpress.Utils.ToolTipControlInfo(info.Node, "Rozpoczęcie pracy wymaga przezbrojenia maszyny.");
                        }
                        if (info.Node.Tag is Encje.Przydział && ((Encje.Przydział)info.Node.Tag).PasujeStanMaszyny == true)
                        {
                            e.Info = new DevExpress.Utils.ToolTipControlInfo(info.Node, "Rozpoczęcie pracy  NIE wymaga przezbrojenia maszyny.");
                        }
                    }

                    // The treeListColumn10 cell shows the paired assignment and the sum of both
                    // quantities. The format keeps three decimals and puts a literal space before
                    // the last three integer digits. For example, 1200.5 plus 300 appears as 1 500
                    // with three decimals, in the current culture's decimal separator.
                    if (info.Column.AbsoluteIndex == treeListColumn10.AbsoluteIndex)
                    {
                        if (info.Node.Tag is Encje.Przydział && ((Encje.Przydział)info.Node.Tag).Sparowany != null)
                        {
                            e.Info = new DevExpress.Utils.ToolTipControlInfo(info.Node, "Przydział sparowany z: " + (((Encje.Przydział)info.Node.Tag).Sparowany).ToString() + " łącznie: " + String.Format("{0:# ##0.000}", ((Encje.Przydział)info.Node.Tag).Ilosc + ((Encje.Przydział)info.Node.Tag).Sparowany.Ilosc));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Has no body, so every editor is allowed to open.
        /// </summary>
        private void f_przydzialy_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
    }
}
