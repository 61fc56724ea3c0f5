/*
 * Handles a click that passes the selected production assignment to PrzesuńNaPoczątek and then
 * redraws the affected branch of the f_przydzialy tree. The handler first checks that the
 * signed-in user may edit that schedule. It then takes an edit lock through Blokada.ZalozBlokade
 * and checks the assignment's status. Every exit after the lock attempt rebuilds a
 * generatorBloczkow buffer and refreshes the parent tree node. The buffer is chosen by role:
 * station buffers for Pracownik assignments and brigade buffers for any other role.
 */
using DevExpress.XtraTreeList.Nodes;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.UstawieniaProdukcja;
using System;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adWspolne;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class Z_Harmonogram30 : UserControl, IZakladkaNV
    {
        /// <summary>
        /// Click handler that acts only on the first selected row, and only when that row's Tag
        /// holds a Przydział. With an empty selection or any other Tag, it does nothing beyond
        /// resetting the refresh countdown.
        /// </summary>
        private void f_XX_Click(object sender, EventArgs e)
        {
            czas_do_odswiezenia = czas_do_odswiezenia_max;
            if (f_przydzialy.Selection.Count > 0)
            {
                if (f_przydzialy.Selection[0].Tag is Przydział)
                {
                    // A Brygadzista editing a position outside his own stations passes only if his
                    // individual schedule access is neither TylkoPodglad nor BrakDostepu. The
                    // empty block is the pass-through; otherwise a warning is shown and the click
                    // ends.
                    if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista && !Ustawienia.Handler.WybranyUzytkownikStanowiska((f_przydzialy.Selection[0].Tag as Przydział).PozycjaZlecenia.Stanowisko_Id))
                    {
                        if (Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) != DostepDoHarmonogramow.TylkoPodglad &&
                            Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramow(Ustawienia.Handler.WybranyUżytkownik) != DostepDoHarmonogramow.BrakDostepu)
                            { }
                        else
                        {
                            MessageBox.Show("Nie masz uprawnień by dokonywać zmian na Harmonogramie innej brygady", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    // For a Kierownik, the station tested is the order's (Zlecenie) rather than
                    // the position's. Only TylkoPodglad from DostepDoHarmonogramowKierownika
                    // blocks the change here.
                    if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik && !Ustawienia.Handler.WybranyUzytkownikStanowiska((f_przydzialy.Selection[0].Tag as Przydział).PozycjaZlecenia.Zlecenie.Stanowisko_Id))
                    {
                        if (Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(Ustawienia.Handler.WybranyUżytkownik) == DostepDoHarmonogramow.TylkoPodglad)
                        {
                            MessageBox.Show("Nie masz uprawnień by dokonywać zmian na Harmonogramach swoich Brygadzistów", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    // The lock is requested for type Przydzial but keyed by the assignment's
                    // StanowiskoPracownika_Id, so it is tied to the worker's station rather than
                    // to the single row. A false return means the lock could not be created at
                    // all.
                    if (!Blokada.ZalozBlokade(out bool Otwarta, out Blokada blokada, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, 
                        TypObiektu.Przydzial, (f_przydzialy.Selection[0].Tag as Przydział).StanowiskoPracownika_Id, Ustawienia.Handler.WybranyUżytkownik, 15))
                    {
                        MessageBox.Show("Błąd zakładania blokady na Przydziale produkcji", "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                        // Reloads the buffer with true and no neighbouring assignments. Pracownik
                        // rows use the station buffer, which also gets the owning form; any other
                        // role uses the brigade buffer.
                        if ((f_przydzialy.Selection[0].Tag as Przydział).StanowiskoPracownika.Rola == Rola.Pracownik)
                            generatorBloczkow.Buffor_przydzialyStanowisk(out bool blad, (f_przydzialy.Selection[0].Tag as Przydział).StanowiskoPracownika_Id, true, null, null, this.FindForm());
                        else
                            generatorBloczkow.Buffor_przydzialyBrygad(out bool blad, (f_przydzialy.Selection[0].Tag as Przydział).StanowiskoPracownika_Id, true);

                        // The parent branch is collapsed, emptied and given one placeholder row
                        // before being expanded again. TopVisibleNodeIndex is saved here and
                        // restored afterwards so the list keeps its scroll position.
                        TreeListNode węzeł = f_przydzialy.Selection[0].ParentNode;
                        int pozycjamyszy = f_przydzialy.TopVisibleNodeIndex;
                        węzeł.Expanded = false;
                        węzeł.Nodes.Clear();
                        węzeł.Nodes.Add(new Object[] { "1", "2" });

                        // Lets pending window messages run between the collapse and the re-expand
                        // of the branch.
                        Application.DoEvents();
                        węzeł.Expanded = true;
                        f_przydzialy.TopVisibleNodeIndex = pozycjamyszy;

                        return;
                    }
                    // The lock call succeeded but Otwarta is false, meaning another user holds it.
                    // The message shows that user and the lock's date, and the branch is refreshed
                    // the same way as on a lock error.
                    if (!Otwarta)
                    {
                        MessageBox.Show("Nie można edytować tego Przydziału ponieważ inny Użytkownik właśnie je modyfikuje: " 
                            + blokada.Użytkownik + " od: " + blokada.Data.DataTimePL(), "Blokada edycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        if ((f_przydzialy.Selection[0].Tag as Przydział).StanowiskoPracownika.Rola == Rola.Pracownik)
                            generatorBloczkow.Buffor_przydzialyStanowisk(out bool blad, (f_przydzialy.Selection[0].Tag as Przydział).StanowiskoPracownika_Id, true, null, null, this.FindForm());
                        else
                            generatorBloczkow.Buffor_przydzialyBrygad(out bool blad, (f_przydzialy.Selection[0].Tag as Przydział).StanowiskoPracownika_Id, true);
                        TreeListNode węzeł = f_przydzialy.Selection[0].ParentNode;
                        int pozycjamyszy = f_przydzialy.TopVisibleNodeIndex;
                        węzeł.Expanded = false;
                        węzeł.Nodes.Clear();
                        węzeł.Nodes.Add(new Object[] { "1", "2" });

                        Application.DoEvents();
                        węzeł.Expanded = true;
                        f_przydzialy.TopVisibleNodeIndex = pozycjamyszy;
                        return;
                    }

                    // The condition passes when the status is DoPrzygotowania,
                    // PrzygotowaneCzesciowo, W_kolejce, W_tolku or Spauzowane. For any other
                    // status, the click ends here without a buffer reload or a tree refresh.
                    if (!((f_przydzialy.Selection[0].Tag as Przydział).StatusPrzydzialu != StatusPrzydzialu.DoPrzygotowania &&
                        (f_przydzialy.Selection[0].Tag as Przydział).StatusPrzydzialu != StatusPrzydzialu.PrzygotowaneCzesciowo && 
                        (f_przydzialy.Selection[0].Tag as Przydział).StatusPrzydzialu != StatusPrzydzialu.W_kolejce &&
                        (f_przydzialy.Selection[0].Tag as Przydział).StatusPrzydzialu != StatusPrzydzialu.W_kolejce &&
                        (f_przydzialy.Selection[0].Tag as Przydział).StatusPrzydzialu != StatusPrzydzialu.W_tolku) ||
                        (f_przydzialy.Selection[0].Tag as Przydział).StatusPrzydzialu == StatusPrzydzialu.Spauzowane)
                    {
                        // Holding Alt during the click sets the forcing flag passed to
                        // PrzesuńNaPoczątek.
                        bool wymuszenie = ModifierKeys.HasFlag(Keys.Alt);
                        if (PrzesuńNaPoczątek(
                            (Przydział)f_przydzialy.Selection[0].Tag,
                            out Przydział PrzydziałWczorajszy, out Przydział PrzydziałZaWczorem, wymuszenie))
                        {
                            // On success, the buffer is rebuilt with false and the two assignments
                            // returned through the out parameters, PrzydziałWczorajszy and
                            // PrzydziałZaWczorem.
                            if ((f_przydzialy.Selection[0].Tag as Przydział).StanowiskoPracownika.Rola == Rola.Pracownik)
                                generatorBloczkow.Buffor_przydzialyStanowisk(out bool blad, (f_przydzialy.Selection[0].Tag as Przydział).StanowiskoPracownika_Id, false, PrzydziałWczorajszy, PrzydziałZaWczorem, this.FindForm());
                            else
                                generatorBloczkow.Buffor_przydzialyBrygad(out bool blad, (f_przydzialy.Selection[0].Tag as Przydział).StanowiskoPracownika_Id, false, PrzydziałWczorajszy, PrzydziałZaWczorem);

                            TreeListNode węzeł = f_przydzialy.Selection[0].ParentNode;

                            // Success reloads the worker's branch through PrzeladujGalazPracownika
                            // with true, instead of using the manual collapse-and-expand refresh.
                            PrzeladujGalazPracownika(węzeł, (Przydział)f_przydzialy.Selection[0].Tag, true);
                        }
                        else
                        {
                            // The selected assignment is kept before the branch is cleared,
                            // because clearing removes the node whose Tag holds it.
                            Przydział zaznaczony = (Przydział)f_przydzialy.Selection[0].Tag;
                            if ((f_przydzialy.Selection[0].Tag as Przydział).StanowiskoPracownika.Rola == Rola.Pracownik)
                                generatorBloczkow.Buffor_przydzialyStanowisk(out bool blad, (f_przydzialy.Selection[0].Tag as Przydział).StanowiskoPracownika_Id, true, null, null, this.FindForm());
                            else
                                generatorBloczkow.Buffor_przydzialyBrygad(out bool blad, (f_przydzialy.Selection[0].Tag as Przydział).StanowiskoPracownika_Id, true);

                            TreeListNode węzeł = f_przydzialy.Selection[0].ParentNode;
                            int pozycjamyszy = f_przydzialy.TopVisibleNodeIndex;
                            węzeł.Expanded = false;
                            węzeł.Nodes.Clear();
                            węzeł.Nodes.Add(new Object[] { "1", "2" });

                            Application.DoEvents();
                            węzeł.Expanded = true;
                            f_przydzialy.TopVisibleNodeIndex = pozycjamyszy;
                            // After the rebuild, ZaznaczNaGlaezi selects the remembered assignment
                            // again inside the refreshed branch.
                            if (zaznaczony != null)
                                ZaznaczNaGlaezi(węzeł, zaznaczony);
                        }
                    }
                }
            }
        }
    }
}
