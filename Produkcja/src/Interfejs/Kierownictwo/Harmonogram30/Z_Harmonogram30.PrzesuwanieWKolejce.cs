/*
 * Three toolbar handlers move the assignment selected in the f_przydzialy tree within its queue:
 * to the end, one step later, or one step earlier, with Alt turning a step into up to five. Each
 * handler resets the refresh field and acts on the first selected node. It refuses users whose
 * role and schedule access forbid editing, takes a Blokada on the assignment's worker station, and
 * only then calls PrzesuńNaKoniec, PrzesuńPóźniej or PrzesuńWcześniej. A successful move hands the
 * two reported assignments to generatorBloczkow and reloads the branch through
 * PrzeladujGalazPracownika. A refused lock or failed move rebuilds the buffer and the parent
 * branch in full, keeping the scroll position.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using soldeRio;
using dordaVio;
using adBazaProdukcja.Encje;
using bravaFen;
using adWspolne;
using DevExpress.Data.Filtering;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Produkcja;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.UstawieniaProdukcja;
using Control = System.Windows.Forms.Control;
using static adBazaProdukcja.Encje.StatusPrzydzialu;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class Z_Harmonogram30 : UserControl, IZakladkaNV
    {
        /// <summary>
        /// Moves the selected assignment to the end of its queue with a single PrzesuńNaKoniec
        /// call; there is no Alt repeat here, and on success the branch is reloaded with the third
        /// argument of PrzeladujGalazPracownika set to true, where the two step handlers pass
        /// false.
        /// </summary>
        private void f_VV_Click(object sender, EventArgs e)
        {
            // Runs on every click, before the selection or permissions are checked, so even a
            // refused or empty click sets czas_do_odswiezenia back to czas_do_odswiezenia_max.
            czas_do_odswiezenia = czas_do_odswiezenia_max;
            // Only the first node of the selection is acted upon; with an empty selection the
            // handler does nothing further.
            if (f_przydzialy.Selection.Count > 0)
            {
                TreeListNode n = f_przydzialy.Selection[0];
                // Nodes whose Tag is not a Przydział, such as branch rows, are ignored silently:
                // no message and no refresh.
                if (n.Tag is Przydział)
                {
                    // A Brygadzista is stopped when the order position's station is not one of his
                    // stations and his schedule access is either unset (the enum default) or
                    // TylkoPodglad; any other access level lets him edit another brigade's
                    // schedule.
                    if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista && !Ustawienia.Handler.WybranyUzytkownikStanowiska(((Przydział)n.Tag).PozycjaZlecenia.Stanowisko_Id) && (Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) == default(DostepDoHarmonogramow) || Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.TylkoPodglad))
                    {
                        MessageBox.Show("Nie masz uprawnień by dokonywać zmian na Harmonogramie innej brygady", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // A Kierownik is checked against the station of the whole order (Zlecenie)
                    // rather than of the position, and is stopped only when his manager-level
                    // access is exactly TylkoPodglad, so an unset default does not block him,
                    // unlike the brigadier rule above.
                    if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik && !Ustawienia.Handler.WybranyUzytkownikStanowiska(((Przydział)n.Tag).PozycjaZlecenia.Zlecenie.Stanowisko_Id) && Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.TylkoPodglad)
                    {
                        MessageBox.Show("Nie masz uprawnień by dokonywać zmian na Harmonogramach swoich Brygadzistów", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The lock is taken on the assignment's worker station, so it covers the whole
                    // queue being reordered rather than one row. A false return means the lock
                    // could not be set at all; on a true return xx tells whether this user holds
                    // it, and xb describes the existing holder when not.
                    bool xx; Blokada xb; if (!Blokada.ZalozBlokade(out xx, out xb, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial, ((Przydział)n.Tag).StanowiskoPracownika.Id, Ustawienia.Handler.WybranyUżytkownik, 15))
                    {
                        MessageBox.Show("Błąd zakładania blokady na Przydziale produkcji", "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Even after a failed lock the buffer is regenerated with the third
                        // argument true and no assignments, so the tree is redrawn from the stored
                        // queue rather than left as it was.
                        bool blad;
                        // A station whose role is Pracownik goes through
                        // Buffor_przydzialyStanowisk, which also receives the owning form; any
                        // other role goes through Buffor_przydzialyBrygad.
                        if (((Przydział)n.Tag).StanowiskoPracownika.Rola == Rola.Pracownik)
                            generatorBloczkow.Buffor_przydzialyStanowisk(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, true, null, null, FindForm());
                        else
                            generatorBloczkow.Buffor_przydzialyBrygad(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, true, null, null);
                        // The parent node is the branch holding the selected row; the whole branch
                        // is rebuilt rather than the single node.
                        TreeListNode pw = n.ParentNode;
                        // The first visible row index is saved before the collapse so the user's
                        // scroll position can be restored once the branch is refilled.
                        int tv = f_przydzialy.TopVisibleNodeIndex;
                        pw.Expanded = false;
                        // Clearing the children and adding one placeholder row keeps the branch
                        // expandable; the two strings are not assignment data.
                        pw.Nodes.Clear();
                        pw.Nodes.Add(new object[] { "1", "2" });
                        // Pending window messages from the collapse are processed before the
                        // branch is expanded again, so the expansion is handled on its own.
                        Application.DoEvents();
                        pw.Expanded = true;
                        f_przydzialy.TopVisibleNodeIndex = tv;
                        return;
                    }
                    // Here the lock call worked but another user holds the lock; the message names
                    // that user and shows since when, formatted by DataTimePL, and the branch is
                    // refreshed before returning.
                    if (!xx)
                    {
                        MessageBox.Show("Nie można edytować tego Przydziału ponieważ inny Użytkownik właśnie je modyfikuje: " + xb.Użytkownik + " od: " + xb.Data.DataTimePL(), "Blokada edycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bool blad;
                        if (((Przydział)n.Tag).StanowiskoPracownika.Rola == Rola.Pracownik)
                            generatorBloczkow.Buffor_przydzialyStanowisk(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, true, null, null, FindForm());
                        else
                            generatorBloczkow.Buffor_przydzialyBrygad(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, true, null, null);
                        TreeListNode pw = n.ParentNode;
                        int tv = f_przydzialy.TopVisibleNodeIndex;
                        pw.Expanded = false;
                        pw.Nodes.Clear();
                        pw.Nodes.Add(new object[] { "1", "2" });
                        Application.DoEvents();
                        pw.Expanded = true;
                        f_przydzialy.TopVisibleNodeIndex = tv;
                        return;
                    }
                    else
                    {
                        // Only queued, in-progress or paused assignments, including their Akord
                        // variants, can be moved; for any other status the handler ends with no
                        // message and no refresh.
                        if (((Przydział)n.Tag).StatusPrzydzialu == StatusPrzydzialu.W_kolejce || ((Przydział)n.Tag).StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || ((Przydział)n.Tag).StatusPrzydzialu == StatusPrzydzialu.W_tolku || ((Przydział)n.Tag).StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku || ((Przydział)n.Tag).StatusPrzydzialu == StatusPrzydzialu.W_kolejce || ((Przydział)n.Tag).StatusPrzydzialu == StatusPrzydzialu.Spauzowane) //zaplanowany lub bieżący
                        {
                            Przydział x;
                            Przydział z;
                            
                            // PrzesuńNaKoniec returns false when the move cannot be made; on true
                            // its two out assignments, x and z, go to the buffer methods with the
                            // third argument false, in place of the full rebuild used on failure.
                            if (PrzesuńNaKoniec((Przydział)n.Tag, out x, out z))
                            {
                                bool blad;
                                if (((Przydział)n.Tag).StanowiskoPracownika.Rola == Rola.Pracownik)
                                    generatorBloczkow.Buffor_przydzialyStanowisk(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, false, x, z, FindForm());
                                else
                                    generatorBloczkow.Buffor_przydzialyBrygad(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, false, x, z);
                                TreeListNode pw = n.ParentNode;
                                // PrzeladujGalazPracownika reloads the branch around the moved
                                // assignment; passing true here, against false in the step
                                // handlers, is the only difference in how the branch is reloaded.
                                PrzeladujGalazPracownika(pw, (Przydział)n.Tag, true);
                            }
                            else
                            {
                                // The assignment is kept in tt before Nodes.Clear removes n from
                                // the tree, so ZaznaczNaGlaezi can find and reselect it in the
                                // rebuilt branch.
                                Przydział tt = (Przydział)n.Tag;
                                bool blad;
                                if (((Przydział)n.Tag).StanowiskoPracownika.Rola == Rola.Pracownik)
                                    generatorBloczkow.Buffor_przydzialyStanowisk(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, true, null, null, FindForm());
                                else
                                    generatorBloczkow.Buffor_przydzialyBrygad(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, true, null, null);
                                TreeListNode pw = n.ParentNode;
                                int tv = f_przydzialy.TopVisibleNodeIndex;
                                pw.Expanded = false;
                                pw.Nodes.Clear();
                                pw.Nodes.Add(new object[] { "1", "2" });
                                Application.DoEvents();
                                pw.Expanded = true;
                                f_przydzialy.TopVisibleNodeIndex = tv;
                                if (tt != null)
                                    ZaznaczNaGlaezi(pw, tt);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Moves the selected assignment later in its queue by one position, or by up to five
        /// positions when Alt is held at the moment of the click.
        /// </summary>
        private void f_V_Click(object sender, EventArgs e)
        {
            czas_do_odswiezenia = czas_do_odswiezenia_max;
            if (f_przydzialy.Selection.Count > 0)
            {
                TreeListNode n = f_przydzialy.Selection[0];
                if (n.Tag is Przydział)
                {
                    // These are the same two permission gates as in the other handlers; a change
                    // to the access rules has to be made in all three copies to keep them
                    // consistent.
                    if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista && !Ustawienia.Handler.WybranyUzytkownikStanowiska(((Przydział)n.Tag).PozycjaZlecenia.Stanowisko_Id) && (Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) == default(DostepDoHarmonogramow) || Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.TylkoPodglad))
                    {
                        MessageBox.Show("Nie masz uprawnień by dokonywać zmian na Harmonogramie innej brygady", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik && !Ustawienia.Handler.WybranyUzytkownikStanowiska(((Przydział)n.Tag).PozycjaZlecenia.Zlecenie.Stanowisko_Id) && Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.TylkoPodglad)
                    {
                        MessageBox.Show("Nie masz uprawnień by dokonywać zmian na Harmonogramach swoich Brygadzistów", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    bool xx; Blokada xb; if (!Blokada.ZalozBlokade(out xx, out xb, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial, ((Przydział)n.Tag).StanowiskoPracownika_Id, Ustawienia.Handler.WybranyUżytkownik, 15))
                    {
                        MessageBox.Show("Błąd zakładania blokady na Przydziale produkcji", "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bool blad;
                        if (((Przydział)n.Tag).StanowiskoPracownika.Rola == Rola.Pracownik)
                            generatorBloczkow.Buffor_przydzialyStanowisk(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, true, null, null, FindForm());
                        else
                            generatorBloczkow.Buffor_przydzialyBrygad(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, true, null, null);
                        TreeListNode pw = n.ParentNode;
                        int tv = f_przydzialy.TopVisibleNodeIndex;
                        pw.Expanded = false;
                        pw.Nodes.Clear();
                        pw.Nodes.Add(new object[] { "1", "2" });
                        Application.DoEvents();
                        pw.Expanded = true;
                        f_przydzialy.TopVisibleNodeIndex = tv;
                        return;
                    }
                    // With the lock held elsewhere nothing is moved, and the refresh after the
                    // message redraws the branch from the stored queue.
                    if (!xx)
                    {
                        MessageBox.Show("Nie można edytować tego Przydziału ponieważ inny Użytkownik właśnie je modyfikuje: " + xb.Użytkownik + " od: " + xb.Data.DataTimePL(), "Blokada edycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bool blad;
                        if (((Przydział)n.Tag).StanowiskoPracownika.Rola == Rola.Pracownik)
                            generatorBloczkow.Buffor_przydzialyStanowisk(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, true, null, null, FindForm());
                        else
                            generatorBloczkow.Buffor_przydzialyBrygad(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, true, null, null);
                        TreeListNode pw = n.ParentNode;
                        int tv = f_przydzialy.TopVisibleNodeIndex;
                        pw.Expanded = false;
                        pw.Nodes.Clear();
                        pw.Nodes.Add(new object[] { "1", "2" });
                        Application.DoEvents();
                        pw.Expanded = true;
                        f_przydzialy.TopVisibleNodeIndex = tv;
                        return;
                    }
                    else
                    {
                        // The list of movable statuses matches the move-to-end handler; any other
                        // status falls through with the tree untouched.
                        if (((Przydział)n.Tag).StatusPrzydzialu == StatusPrzydzialu.W_kolejce || ((Przydział)n.Tag).StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || ((Przydział)n.Tag).StatusPrzydzialu == StatusPrzydzialu.W_tolku || ((Przydział)n.Tag).StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku || ((Przydział)n.Tag).StatusPrzydzialu == StatusPrzydzialu.W_kolejce || ((Przydział)n.Tag).StatusPrzydzialu == StatusPrzydzialu.Spauzowane) //zaplanowany lub bieżący
                        {
                            // Alt is read from ModifierKeys once, before the loop, so releasing it
                            // during the moves does not shorten the run.
                            bool alt = ModifierKeys.HasFlag(Keys.Alt);

                            bool awans = true;
                            // With Alt the move is attempted five times, otherwise once. Each
                            // successful step is pushed to the buffer at once, so earlier steps
                            // stay applied if a later one fails: with Alt held and the third
                            // attempt refused, two moves remain in effect and the branch is then
                            // rebuilt in full.
                            for (int i = 0; i < (alt ? 5 : 1); i++)
                            {
                                // x and z are fresh out variables on each pass, so every buffer
                                // call gets only the two assignments reported by that step.
                                if (PrzesuńPóźniej((Przydział)n.Tag, out var x, out var z))
                                {
                                    bool blad;
                                    // The station's role picks the buffer method on every step,
                                    // just as on the failure paths.
                                    if (((Przydział)n.Tag).StanowiskoPracownika.Rola == Rola.Pracownik)
                                        generatorBloczkow.Buffor_przydzialyStanowisk(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, false, x, z, FindForm());
                                    else
                                        generatorBloczkow.Buffor_przydzialyBrygad(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, false, x, z);
                                }
                                else
                                {
                                    // A refused step ends the loop at once; awans records that the
                                    // run did not finish, which switches to the full rebuild below
                                    // instead of the lighter reload.
                                    awans = false;
                                    break;
                                }
                            }
                            // awans stays true only when every requested step succeeded, for
                            // example the single step without Alt or all five with it.
                            if (awans)
                            {
                                TreeListNode pw = n.ParentNode;
                                // The branch is reloaded once after all steps, not after each one,
                                // with false as the third argument.
                                PrzeladujGalazPracownika(pw, (Przydział)n.Tag, false);
                            }
                            else
                            {
                                // The assignment is saved before the old child nodes are discarded
                                // so that it can be reselected after the rebuild, letting a
                                // further click act on the same row.
                                Przydział tt = (Przydział)n.Tag;
                                bool blad;
                                if (((Przydział)n.Tag).StanowiskoPracownika.Rola == Rola.Pracownik)
                                    generatorBloczkow.Buffor_przydzialyStanowisk(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, true, null, null, FindForm());
                                else
                                    generatorBloczkow.Buffor_przydzialyBrygad(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, true, null, null);
                                TreeListNode pw = n.ParentNode;
                                int tv = f_przydzialy.TopVisibleNodeIndex;
                                pw.Expanded = false;
                                pw.Nodes.Clear();
                                pw.Nodes.Add(new object[] { "1", "2" });
                                Application.DoEvents();
                                pw.Expanded = true;
                                f_przydzialy.TopVisibleNodeIndex = tv;
                                if(tt!= null)
                                    ZaznaczNaGlaezi(pw, tt);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors f_V_Click but moves the selected assignment earlier: one position per click, or
        /// up to five with Alt, using PrzesuńWcześniej.
        /// </summary>
        private void f_X_Click(object sender, EventArgs e)
        {
            czas_do_odswiezenia = czas_do_odswiezenia_max;

            if (f_przydzialy.Selection.Count > 0)
            {
                TreeListNode n = f_przydzialy.Selection[0];
                if (n.Tag is Przydział)
                {
                    if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista && !Ustawienia.Handler.WybranyUzytkownikStanowiska(((Przydział)n.Tag).PozycjaZlecenia.Stanowisko_Id) && (Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) == default(DostepDoHarmonogramow) || Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.TylkoPodglad))
                    {
                        MessageBox.Show("Nie masz uprawnień by dokonywać zmian na Harmonogramie innej brygady", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik && !Ustawienia.Handler.WybranyUzytkownikStanowiska(((Przydział)n.Tag).PozycjaZlecenia.Zlecenie.Stanowisko_Id) && Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.TylkoPodglad)
                    {
                        MessageBox.Show("Nie masz uprawnień by dokonywać zmian na Harmonogramach swoich Brygadzistów", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // The lock is requested before any status test, so it is taken even for an
                    // assignment whose status later turns out not to allow a move.
                    bool xx; Blokada xb; if (!Blokada.ZalozBlokade(out xx, out xb, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Przydzial, ((Przydział)n.Tag).StanowiskoPracownika_Id, Ustawienia.Handler.WybranyUżytkownik, 15))
                    {
                        MessageBox.Show("Błąd zakładania blokady na Przydziale produkcji", "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bool blad;
                        if (((Przydział)n.Tag).StanowiskoPracownika.Rola == Rola.Pracownik)
                            generatorBloczkow.Buffor_przydzialyStanowisk(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, true, null, null, FindForm());
                        else
                            generatorBloczkow.Buffor_przydzialyBrygad(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, true, null, null);
                        TreeListNode pw = n.ParentNode;
                        int tv = f_przydzialy.TopVisibleNodeIndex;
                        pw.Expanded = false;
                        pw.Nodes.Clear();
                        pw.Nodes.Add(new object[] { "1", "2" });
                        Application.DoEvents();
                        pw.Expanded = true;
                        f_przydzialy.TopVisibleNodeIndex = tv;
                        return;
                    }
                    // Another user's lock stops the move; the branch refresh after the message
                    // shows the queue as it is stored.
                    if (!xx)
                    {
                        MessageBox.Show("Nie można edytować tego Przydziału ponieważ inny Użytkownik właśnie je modyfikuje: " + xb.Użytkownik + " od: " + xb.Data.DataTimePL(), "Blokada edycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bool blad;
                        if (((Przydział)n.Tag).StanowiskoPracownika.Rola == Rola.Pracownik)
                            generatorBloczkow.Buffor_przydzialyStanowisk(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, true, null, null, FindForm());
                        else
                            generatorBloczkow.Buffor_przydzialyBrygad(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, true, null, null);
                        TreeListNode pw = n.ParentNode;
                        int tv = f_przydzialy.TopVisibleNodeIndex;
                        pw.Expanded = false;
                        pw.Nodes.Clear();
                        pw.Nodes.Add(new object[] { "1", "2" });
                        Application.DoEvents();
                        pw.Expanded = true;
                        f_przydzialy.TopVisibleNodeIndex = tv;
                        return;
                    }
                    else
                    {
                        if (((Przydział)n.Tag).StatusPrzydzialu == StatusPrzydzialu.W_kolejce || ((Przydział)n.Tag).StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || ((Przydział)n.Tag).StatusPrzydzialu == StatusPrzydzialu.W_tolku || ((Przydział)n.Tag).StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku || ((Przydział)n.Tag).StatusPrzydzialu == StatusPrzydzialu.W_kolejce || ((Przydział)n.Tag).StatusPrzydzialu == StatusPrzydzialu.Spauzowane) //zaplanowany lub bieżący
                        {
                            // As in the later-move handler, the Alt state is sampled once and
                            // fixes how many steps are attempted.
                            bool alt = ModifierKeys.HasFlag(Keys.Alt);

                            bool awans = true;
                            // Up to five steps with Alt, one without; the first step
                            // PrzesuńWcześniej refuses ends the run, leaving the previous steps
                            // applied.
                            for (int i = 0; i < (alt ? 5 : 1); i++)
                            {
                                // Each successful step's two assignments are handed to the buffer
                                // before the next step is attempted.
                                if (PrzesuńWcześniej((Przydział)n.Tag, out var x, out var z))
                                {

                                    bool blad;
                                    if (((Przydział)n.Tag).StanowiskoPracownika.Rola == Rola.Pracownik)
                                        generatorBloczkow.Buffor_przydzialyStanowisk(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, false, x, z, FindForm());
                                    else
                                        generatorBloczkow.Buffor_przydzialyBrygad(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, false, x, z);
                                }
                                else
                                {
                                    // Marks the run as incomplete so the full rebuild and
                                    // reselection run instead of PrzeladujGalazPracownika.
                                    awans = false;
                                    break;
                                }
                            }
                            // Reached with awans true only when every one of the one or five steps
                            // succeeded.
                            if (awans)
                            {
                                TreeListNode pw = n.ParentNode;
                                PrzeladujGalazPracownika(pw, (Przydział)n.Tag, false);
                            }
                            else
                            {
                                // On a refused step the rebuild restores the saved scroll position
                                // and reselects the moved assignment, so it stays selected in the
                                // refreshed branch.
                                Przydział tt = (Przydział)n.Tag;
                                bool blad;
                                if (((Przydział)n.Tag).StanowiskoPracownika.Rola == Rola.Pracownik)
                                    generatorBloczkow.Buffor_przydzialyStanowisk(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, true, null, null, FindForm());
                                else
                                    generatorBloczkow.Buffor_przydzialyBrygad(out blad, ((Przydział)n.Tag).StanowiskoPracownika_Id, true, null, null);
                                TreeListNode pw = n.ParentNode;
                                int tv = f_przydzialy.TopVisibleNodeIndex;
                                pw.Expanded = false;
                                pw.Nodes.Clear();
                                pw.Nodes.Add(new object[] { "1", "2" });
                                Application.DoEvents();
                                pw.Expanded = true;
                                f_przydzialy.TopVisibleNodeIndex = tv;
                                if (tt != null)
                                    ZaznaczNaGlaezi(pw, tt);
                            }
                        }
                    }
                }
            }
        }
    }
}
