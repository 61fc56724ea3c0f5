/*
 * Runs the assign action for rows picked in a tree list and refreshes the assignment tree
 * afterwards. Positions are taken from leaf rows or group rows. They are widened with other
 * positions of the same orders when a norm has linked sets tied to a department. The shared
 * generatorBloczkow.buffor is loaded for them before either a single-assignment dialog
 * (F_NowyPrzydzial) or a bulk one (F_NowePrzydzialy) opens. On OK the generator's two rough-time
 * lists are nulled, ZaladujLewaListe reloads the left list, and each affected station gets
 * Buffor_przydzialyStanowisk or Buffor_przydzialyBrygad. Its nodes in f_przydzialy are then reset
 * to a placeholder child and, for Pracownik stations, relabelled in column 9. The order matters:
 * the time lists are nulled before the station reload and read after it.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using adLicencja;
using bravaFen;
using zenmeLor;
using adWspolne;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using NexoSfera;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.UstawieniaProdukcja;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using Microsoft.Web.WebView2.Core;


namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class Z_Harmonogram30 : UserControl, IZakladkaNV
    {
        /// <summary>
        /// Entry point of the assignment flow for the rows selected in tl. It returns without any
        /// dialog when nothing is selected or no selected row yields a position. The f_przydzialy
        /// tree is touched only after a dialog returns OK, and only the left list is reloaded on
        /// Abort.
        /// </summary>
        private void Przydziel(DevExpress.XtraTreeList.TreeList tl)
        {
            // prod is assigned twice: first the positions gathered from the selection, later the
            // widened list with extra order positions placed in front of them.
            PozycjaZlecenia[] prod = null;
            List<PozycjaZlecenia> pozycjeProd = new List<PozycjaZlecenia>(); // nazwa zbędna ale lenistwo coś przerabiać

            // With an empty selection the whole method does nothing, and no buffer load or dialog
            // happens.
            if (tl.Selection.Count > 0)
            {
                foreach (var item in tl.Selection)
                {
                    // Every row, leaf or group, is gated by its own treeListColumn4 value read
                    // through NaDecimal. For a group row this gate comes before any child is
                    // looked at, so the children of a group showing zero are never taken even if
                    // their own values are above zero.
                    if (item.GetValue(treeListColumn4.AbsoluteIndex).NaDecimal() > 0)
                    {
                        // Leaf row: its tag is the order position itself and is taken as it is.
                        if (item.Tag is PozycjaZlecenia)
                        {
                            // Positions are appended in the order the selection enumerates its
                            // rows.
                            pozycjeProd.Add((PozycjaZlecenia)item.Tag);
                        }
                        else if (item.Tag is KeyValuePair<ITowarERP, List<PozycjaZlecenia>>)
                        {
                            // Group row whose tag pairs an ITowarERP with a list: only direct
                            // children are checked. Each child must have a position tag and its
                            // own column-4 value above zero. Example: a group showing 5 with
                            // children showing 3 and 0 adds only the child with 3. Grandchildren
                            // are not visited.
                            var childs = item.Nodes.Cast<TreeListNode>().ToArray();
                            foreach (var child in childs)
                            {
                                // The child is checked for a position tag before its value is
                                // read, so group or section rows among the children are skipped.
                                if (child.Tag is PozycjaZlecenia && child.GetValue(treeListColumn4.AbsoluteIndex).NaDecimal() > 0)
                                {
                                    pozycjeProd.Add((PozycjaZlecenia)child.Tag);
                                }
                            }
                        }
                        else if (item.Tag is KeyValuePair<DateTime, List<PozycjaZlecenia>>)
                        {
                            // Same rule for a group row whose tag is keyed by a DateTime: direct
                            // children with a position tag and a column-4 value above zero are
                            // taken.
                            var childs = item.Nodes.Cast<TreeListNode>().ToArray();
                            foreach (var child in childs)
                            {
                                if (child.Tag is PozycjaZlecenia && child.GetValue(treeListColumn4.AbsoluteIndex).NaDecimal() > 0)
                                {
                                    pozycjeProd.Add((PozycjaZlecenia)child.Tag);
                                }
                            }
                        }
                        else if (item.Tag is KeyValuePair<string, List<PozycjaZlecenia>>)
                        {
                            // Same rule again for a group row keyed by a string. The list inside
                            // the tag's KeyValuePair is not read; the visible child nodes decide
                            // what is taken.
                            var childs = item.Nodes.Cast<TreeListNode>().ToArray();
                            foreach (var child in childs)
                            {
                                if (child.Tag is PozycjaZlecenia && child.GetValue(treeListColumn4.AbsoluteIndex).NaDecimal() > 0)
                                {
                                    pozycjeProd.Add((PozycjaZlecenia)child.Tag);
                                }
                            }
                        }
                    }
                }

                // Snapshot of the selected positions; every buffer load below takes its ids from
                // this array.
                prod = pozycjeProd.ToArray();

                if (prod == null) { return; }

                // pozycje collects extra positions from the orders of the selected ones. They are
                // later put ahead of the selected positions in prod.
                List<PozycjaZlecenia> pozycje = new List<PozycjaZlecenia>();

                generatorBloczkow.buffor.ZaladujNormyProdukcji(prod.Select(x => x.NormaProdukcji_Id).ToArray());
                generatorBloczkow.buffor.ZaladujZlecenie(prod.Select(x => x.Zlecenie_Id).ToArray());
                generatorBloczkow.buffor.ZaladujPrzydzialyWgPozycjaZlecenia(prod.Select(x => x.Id).ToArray());
                generatorBloczkow.buffor.ZaladujTowaryGTzCechami(prod.Select(x => x.Towar.twr_IdTwr).ToArray());
                // Workers are loaded without an id filter, unlike the four loads above.
                generatorBloczkow.buffor.ZaladujPracownik();


                // Widening step. When a selected position's norm has at least one linked set whose
                // station belongs to a department (Wydzial not null), every CzyProdukowac position
                // of that order not yet present is added. Example: A is selected in an order with
                // A, B, C, and B and C are marked CzyProdukowac, so prod later becomes [B, C, A].
                foreach (var poz in prod)
                {
                    // The buffer is assigned before NormaProdukcji is read on the next line, so
                    // the norm is taken with this buffer in place.
                    poz.Buffor = generatorBloczkow.buffor;
                    if (poz.NormaProdukcji != null)
                    {
                        // The Count() > 0 test is only an existence check; the loop below applies
                        // the same Wydzial filter again. Each linked set must have a non-null
                        // Stanowisko, since Stanowisko.Wydzial is read for every one.
                        if (poz.NormaProdukcji.PowiazaneKomplety.Where(x => x.Stanowisko.Wydzial != null).Count() > 0)
                        {
                            // The inner loop walks the order's positions without using kom, so
                            // with several matching sets it repeats once per set. The Id checks
                            // keep each position from being added more than once.
                            foreach (var kom in poz.NormaProdukcji.PowiazaneKomplety.Where(x => x.Stanowisko.Wydzial != null))
                            {
                                //dodajemy tylko te ktore nie sa w tym harmonogramie
                                foreach (var pz in poz.Zlecenie.Pozycje.Where(x => x.CzyProdukowac))
                                {
                                    // Presence is decided by Id, not by reference: a position
                                    // already among the extras or already selected is skipped.
                                    if (pozycje.Count(x => x.Id == pz.Id) == 0 && prod.Count(x => x.Id == pz.Id) == 0)
                                    {
                                        // Extras are pointed at the same shared buffer as the
                                        // selected positions before they join prod.
                                        pz.Buffor = generatorBloczkow.buffor;
                                        pozycje.Add(pz);
                                    }
                                }
                            }
                        }
                    }
                }

                //załadowanie danych na kontraht
                generatorBloczkow.buffor.ZaladujKontrahentGT(prod.Select(x => x.Zlecenie.ZmienneSlownikowe.KontrahentGT_Id).ToArray());

                // Extras come first and the selected positions follow. prod[0], used by the single
                // dialog and by both ZaladujLewaListe calls, is therefore the first extra when any
                // were added, else the first selected position.
                pozycje.AddRange(prod);
                prod = pozycje.ToArray();
                // Returns when no position is left. The batch buffer loads above have already run
                // by then, including with empty id arrays.
                if (prod == null || prod.Count() == 0) { return; }

                // The single dialog opens when there is exactly one position, or for any count
                // when the program license is DEVELOPMENT_Pelna. In the second case only prod[0]
                // is handed over. Any other count opens the bulk dialog with the whole array.
                if (prod.Count() == 1 || ((adLicencja.Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.DEVELOPMENT_Pelna)
                {
                    // For an order in cascade mode whose first position has status AnulujP or
                    // AnulujOP, F_Zaleznosci must be confirmed with OK first. Any other result
                    // ends the method with nothing assigned and nothing reloaded.
                    if (prod[0].Zlecenie.Tryb == TrybZlecenia.Kaskadowy)
                    {
                        if (prod[0].StatusTrybu == StatusTrybuPozycjiZlecenia.AnulujP || prod[0].StatusTrybu == StatusTrybuPozycjiZlecenia.AnulujOP)
                        {
                            if (F_Zaleznosci.PopUp(prod[0].Id, false, false) != DialogResult.OK) { return; }
                        }
                    }

                    // The dialog is disposed when this block ends; its ValuePrzydzial1 and
                    // ValuePrzydzial2 are read only inside it.
                    using (F_NowyPrzydzial nP = new F_NowyPrzydzial())
                    {
                        // Only OK and Abort are handled below; any other result leaves both lists
                        // and the tree unchanged.
                        DialogResult dr = nP.ShowDialog(prod[0], generatorBloczkow);

                        if (dr == DialogResult.OK)
                        {
                            // Both rough-time lists are set to null before anything is reloaded.
                            // The label code further down calls Any on them, so it depends on the
                            // station reload filling them again.
                            generatorBloczkow.PrzyblizoneCzasy = null;
                            generatorBloczkow.PrzyblizoneCzasyKolejkowe = null;
                            // The left list is reloaded with prod[0] before the right-hand tree is
                            // refreshed.
                            ZaladujLewaListe(true, prod[0]);

                            // The role of the first assigned station picks the path. A Pracownik
                            // station gets a station reload, node reset and rough-time label. Any
                            // other role goes to the brigade reload in the else branch, where no
                            // label is written.
                            if (nP.ValuePrzydzial1.StanowiskoPracownika.Rola == Rola.Pracownik)
                            {
                                bool blad;
                                // The station data is reloaded for the first station. When the
                                // dialog returned a second assignment, it is reloaded for that one
                                // too, before the tree is walked.
                                generatorBloczkow.Buffor_przydzialyStanowisk(out blad, nP.ValuePrzydzial1.StanowiskoPracownika_Id, true, null, null, FindForm());
                                if (nP.ValuePrzydzial2 != null) generatorBloczkow.Buffor_przydzialyStanowisk(out blad, nP.ValuePrzydzial2.StanowiskoPracownika_Id, true, null, null, FindForm());

                                // The top-level nodes are copied to an array first because child
                                // collections are cleared and refilled inside the loop.
                                var boxNodes = f_przydzialy.Nodes.Cast<TreeListNode>().ToArray();

                                foreach (var node in boxNodes)
                                {
                                    // The node's expansion state is saved before a possible reset,
                                    // so the reset can put it back.
                                    bool ex = node.Expanded;

                                    // Reset test. The node must be a Pracownik station with the
                                    // first station's id and hold real children: more than one
                                    // child, or a single child that is not the placeholder row
                                    // with "1" in cell 0 and "2" in cell 1. A node with four child
                                    // rows is reset; one holding only the placeholder, or no
                                    // children at all, is left alone.
                                    if ((node.Nodes.Count > 1 || (node.Nodes.Count == 1 && node.Nodes[0][0] != "1" && node.Nodes[0][1] != "2")) && node.Tag != null
                                        && node.Tag is Stanowisko && ((Stanowisko)node.Tag).Rola == Rola.Pracownik && ((Stanowisko)node.Tag).Id == nP.ValuePrzydzial1.StanowiskoPracownika_Id)
                                    {
                                        // Reset sequence: remember the tree's scroll position,
                                        // collapse, drop the children, insert one placeholder row,
                                        // let pending window messages run with DoEvents, restore
                                        // the old expansion, then scroll back. Without the last
                                        // step the view can move after the rebuild.
                                        int val = f_przydzialy.TopVisibleNodeIndex;
                                        node.Expanded = false;
                                        node.Nodes.Clear();
                                        // The placeholder row keeps the node expandable after its
                                        // real children are removed, and it is what the reset test
                                        // above recognises as not needing a reset.
                                        node.Nodes.Add(new[] { "1", "2" });
                                        Application.DoEvents();
                                        node.Expanded = ex;
                                        f_przydzialy.TopVisibleNodeIndex = val;
                                    }


                                    // Label update for the first station's node, separate from the
                                    // reset so it runs even when the node held only the
                                    // placeholder.
                                    if (node.Tag is Stanowisko && ((Stanowisko)node.Tag).Rola == Rola.Pracownik && ((Stanowisko)node.Tag).Id == nP.ValuePrzydzial1.StanowiskoPracownika_Id)
                                    {
                                        // The akord-only case applies when it is set globally in
                                        // PrzydzialyAkordowe or on the station through TrybZadan;
                                        // the label then comes from PrzyblizoneCzasy. The next
                                        // condition is its exact complement, so at most one write
                                        // happens. When no entry matches the station id, the old
                                        // label stays.
                                        if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe || ((Stanowisko)node.Tag).TrybZadan == TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasy.Any(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id))
                                            node.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());

                                        // Label format is "(" + Item2 + ") Czas około: " + time.
                                        // Before HHmmss formats the time, Item3 is multiplied by
                                        // 60 and divided by RozdzielczoscNormyProdukcji. Example:
                                        // Item3 30 with a resolution of 60 gives 30 * 60 / 60 =
                                        // 30.
                                        if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != RodzajePrzydzialow.TylkoAkordowe && ((Stanowisko)node.Tag).TrybZadan != TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasyKolejkowe.Any(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id))
                                            node.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());

                                    }

                                    // Kierownik and Brygadzista nodes group other stations. Their
                                    // direct children, and the children of nested Kierownik or
                                    // Brygadzista nodes one level lower, get the same reset and
                                    // label steps. Stations deeper than the third level are not
                                    // reached.
                                    if (node.Tag is Stanowisko && (((Stanowisko)node.Tag).Rola == Rola.Kierownik || ((Stanowisko)node.Tag).Rola == Rola.Brygadzista))
                                    {
                                        // Children are copied to an array so the collection can
                                        // change while it is walked.
                                        var childs = node.Nodes.Cast<TreeListNode>().ToArray();
                                        foreach (var child in childs)
                                        {
                                            // The shared ex variable is overwritten for each child
                                            // before a possible reset.
                                            ex = child.Expanded;

                                            // Same reset test as for top-level nodes, applied to a
                                            // station under a Kierownik or Brygadzista node.
                                            if ((child.Nodes.Count > 1 || (child.Nodes.Count == 1 && child.Nodes[0][0] != "1" && child.Nodes[0][1] != "2")) && child.Tag != null
                                                && child.Tag is Stanowisko && ((Stanowisko)child.Tag).Rola == Rola.Pracownik && ((Stanowisko)child.Tag).Id == nP.ValuePrzydzial1.StanowiskoPracownika_Id)
                                            {
                                                // Same collapse, placeholder and restore sequence.
                                                // The saved scroll position belongs to the whole
                                                // tree, not to this child.
                                                int val = f_przydzialy.TopVisibleNodeIndex;
                                                child.Expanded = false;
                                                child.Nodes.Clear();
                                                child.Nodes.Add(new[] { "1", "2" });
                                                Application.DoEvents();
                                                child.Expanded = ex;
                                                f_przydzialy.TopVisibleNodeIndex = val;
                                            }


                                            // Label for the first station when its node sits under
                                            // a group node. The akord-only choice is read from
                                            // this child station's TrybZadan.
                                            if (child.Tag is Stanowisko && ((Stanowisko)child.Tag).Rola == Rola.Pracownik && ((Stanowisko)child.Tag).Id == nP.ValuePrzydzial1.StanowiskoPracownika_Id)
                                            {
                                                // PrzyblizoneCzasy is used in the akord-only case;
                                                // the following statement covers every other case
                                                // with PrzyblizoneCzasyKolejkowe.
                                                if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe || ((Stanowisko)child.Tag).TrybZadan == TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasy.Any(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id))
                                                    child.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());

                                                if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != RodzajePrzydzialow.TylkoAkordowe && ((Stanowisko)child.Tag).TrybZadan != TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasyKolejkowe.Any(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id))
                                                    child.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());

                                            }

                                            // Third level: a Kierownik or Brygadzista node nested
                                            // inside another group node. Its children are the
                                            // deepest level this pass visits.
                                            if (child.Tag is Stanowisko && (((Stanowisko)child.Tag).Rola == Rola.Kierownik || ((Stanowisko)child.Tag).Rola == Rola.Brygadzista))
                                            {
                                                var childs2 = child.Nodes.Cast<TreeListNode>().ToArray();
                                                foreach (var child2 in childs2)
                                                {
                                                    ex = child2.Expanded;

                                                    // Reset test for a station at the third level, using
                                                    // the first station's id.
                                                    if ((child2.Nodes.Count > 1 || (child2.Nodes.Count == 1 && child2.Nodes[0][0] != "1" && child2.Nodes[0][1] != "2")) && child2.Tag != null
                                                        && child2.Tag is Stanowisko && ((Stanowisko)child2.Tag).Rola == Rola.Pracownik && ((Stanowisko)child2.Tag).Id == nP.ValuePrzydzial1.StanowiskoPracownika_Id)
                                                    {
                                                        // Same reset sequence at the third level, restoring
                                                        // the tree-wide scroll position afterwards.
                                                        int val = f_przydzialy.TopVisibleNodeIndex;
                                                        child2.Expanded = false;
                                                        child2.Nodes.Clear();
                                                        child2.Nodes.Add(new[] { "1", "2" });
                                                        Application.DoEvents();
                                                        child2.Expanded = ex;
                                                        f_przydzialy.TopVisibleNodeIndex = val;
                                                    }


                                                    // Label for the first station at the third level,
                                                    // with the same akord-only choice and time formula
                                                    // as above.
                                                    if (child2.Tag is Stanowisko && ((Stanowisko)child2.Tag).Rola == Rola.Pracownik && ((Stanowisko)child2.Tag).Id == nP.ValuePrzydzial1.StanowiskoPracownika_Id)
                                                    {
                                                        if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe || ((Stanowisko)child2.Tag).TrybZadan == TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasy.Any(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id))
                                                            child2.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());

                                                        if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != RodzajePrzydzialow.TylkoAkordowe && ((Stanowisko)child2.Tag).TrybZadan != TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasyKolejkowe.Any(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id))
                                                            child2.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());

                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // A second pass over the same three levels runs only when the
                                // dialog returned a second assignment; the placeholder resets here
                                // use the second station's id.
                                if (nP.ValuePrzydzial2 != null)
                                {
                                    // The top-level nodes are read again for this pass.
                                    boxNodes = f_przydzialy.Nodes.Cast<TreeListNode>().ToArray();

                                    foreach (var node in boxNodes)
                                    {
                                        bool ex = node.Expanded;

                                        // Reset test as in the first pass, matched against
                                        // ValuePrzydzial2's station id.
                                        if ((node.Nodes.Count > 1 || (node.Nodes.Count == 1 && node.Nodes[0][0] != "1" && node.Nodes[0][1] != "2")) && node.Tag != null
                                            && node.Tag is Stanowisko && ((Stanowisko)node.Tag).Rola == Rola.Pracownik && ((Stanowisko)node.Tag).Id == nP.ValuePrzydzial2.StanowiskoPracownika_Id)
                                        {
                                            // Same reset sequence for the second station's node,
                                            // keeping its expansion and the tree's scroll
                                            // position.
                                            int val = f_przydzialy.TopVisibleNodeIndex;
                                            node.Expanded = false;
                                            node.Nodes.Clear();
                                            node.Nodes.Add(new[] { "1", "2" });
                                            Application.DoEvents();
                                            node.Expanded = ex;
                                            f_przydzialy.TopVisibleNodeIndex = val;
                                        }


                                        if (node.Tag is Stanowisko && ((Stanowisko)node.Tag).Rola == Rola.Pracownik && ((Stanowisko)node.Tag).Id == nP.ValuePrzydzial1.StanowiskoPracownika_Id)
                                        {
                                            if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe || ((Stanowisko)node.Tag).TrybZadan == TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasy.Any(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id))
                                                node.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());

                                            if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != RodzajePrzydzialow.TylkoAkordowe && ((Stanowisko)node.Tag).TrybZadan != TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasyKolejkowe.Any(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id))
                                                node.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());

                                        }

                                        // Group nodes are searched for the second station in the
                                        // same way as in the first pass.
                                        if (node.Tag is Stanowisko && (((Stanowisko)node.Tag).Rola == Rola.Kierownik || ((Stanowisko)node.Tag).Rola == Rola.Brygadzista))
                                        {
                                            var childs = node.Nodes.Cast<TreeListNode>().ToArray();
                                            foreach (var child in childs)
                                            {
                                                ex = child.Expanded;

                                                // Reset test for a second-station node under a
                                                // Kierownik or Brygadzista node.
                                                if ((child.Nodes.Count > 1 || (child.Nodes.Count == 1 && child.Nodes[0][0] != "1" && child.Nodes[0][1] != "2")) && child.Tag != null
                                                    && child.Tag is Stanowisko && ((Stanowisko)child.Tag).Rola == Rola.Pracownik && ((Stanowisko)child.Tag).Id == nP.ValuePrzydzial2.StanowiskoPracownika_Id)
                                                {
                                                    // Same collapse, placeholder and restore sequence.
                                                    int val = f_przydzialy.TopVisibleNodeIndex;
                                                    child.Expanded = false;
                                                    child.Nodes.Clear();
                                                    child.Nodes.Add(new[] { "1", "2" });
                                                    Application.DoEvents();
                                                    child.Expanded = ex;
                                                    f_przydzialy.TopVisibleNodeIndex = val;
                                                }


                                                if (child.Tag is Stanowisko && ((Stanowisko)child.Tag).Rola == Rola.Pracownik && ((Stanowisko)child.Tag).Id == nP.ValuePrzydzial1.StanowiskoPracownika_Id)
                                                {
                                                    if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe || ((Stanowisko)child.Tag).TrybZadan == TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasy.Any(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id))
                                                        child.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());

                                                    if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != RodzajePrzydzialow.TylkoAkordowe && ((Stanowisko)child.Tag).TrybZadan != TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasyKolejkowe.Any(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id))
                                                        child.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());

                                                }

                                                // Nested group node: its children are the third
                                                // level searched for the second station.
                                                if (child.Tag is Stanowisko && (((Stanowisko)child.Tag).Rola == Rola.Kierownik || ((Stanowisko)child.Tag).Rola == Rola.Brygadzista))
                                                {
                                                    var childs2 = child.Nodes.Cast<TreeListNode>().ToArray();
                                                    foreach (var child2 in childs2)
                                                    {
                                                        ex = child2.Expanded;

                                                        // Reset test for a second-station node at the third
                                                        // level.
                                                        if ((child2.Nodes.Count > 1 || (child2.Nodes.Count == 1 && child2.Nodes[0][0] != "1" && child2.Nodes[0][1] != "2")) && child2.Tag != null
                                                            && child2.Tag is Stanowisko && ((Stanowisko)child2.Tag).Rola == Rola.Pracownik && ((Stanowisko)child2.Tag).Id == nP.ValuePrzydzial2.StanowiskoPracownika_Id)
                                                        {
                                                            // Same reset sequence at the third level.
                                                            int val = f_przydzialy.TopVisibleNodeIndex;
                                                            child2.Expanded = false;
                                                            child2.Nodes.Clear();
                                                            child2.Nodes.Add(new[] { "1", "2" });
                                                            Application.DoEvents();
                                                            child2.Expanded = ex;
                                                            f_przydzialy.TopVisibleNodeIndex = val;
                                                        }


                                                        if (child2.Tag is Stanowisko && ((Stanowisko)child2.Tag).Rola == Rola.Pracownik && ((Stanowisko)child2.Tag).Id == nP.ValuePrzydzial1.StanowiskoPracownika_Id)
                                                        {
                                                            if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe || ((Stanowisko)child2.Tag).TrybZadan == TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasy.Any(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id))
                                                                child2.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());

                                                            if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != RodzajePrzydzialow.TylkoAkordowe && ((Stanowisko)child2.Tag).TrybZadan != TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasyKolejkowe.Any(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id))
                                                                child2.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == nP.ValuePrzydzial1.StanowiskoPracownika_Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());

                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Path for stations that are not machines: their brigade data is
                                // reloaded, and no rough time label is written.
                                bool blad;
                                // Brigade reload for the first station only. There is no FindForm
                                // argument, and a second assignment, if any, is not reloaded on
                                // this path.
                                generatorBloczkow.Buffor_przydzialyBrygad(out blad, nP.ValuePrzydzial1.StanowiskoPracownika_Id, true, null, null);

                                // Top-level nodes are copied to an array before their children are
                                // rebuilt.
                                var boxNodes = f_przydzialy.Nodes.Cast<TreeListNode>().ToArray();

                                foreach (var node in boxNodes)
                                {
                                    // The station's own top-level node is matched by Id only,
                                    // whatever its role; only its direct children are examined.
                                    if (node.Tag is Stanowisko && ((Stanowisko)node.Tag).Id == nP.ValuePrzydzial1.StanowiskoPracownika_Id)
                                    {
                                        var childs = node.Nodes.Cast<TreeListNode>().ToArray();
                                        foreach (var child in childs)
                                        {
                                            // Each child's expansion state is kept for the reset
                                            // below.
                                            bool ex = child.Expanded;

                                            // Only the brigade section row is reset. Its tag must
                                            // be a Tuple2 whose Item2 is a Brygadzista and whose
                                            // ToString gives "tabulator", its first cell must read
                                            // "Przydziały na brygadzie:", and it must hold real
                                            // children. Every other child row keeps its content.
                                            if ((child.Nodes.Count > 1 || (child.Nodes.Count == 1 && child.Nodes[0][0] != "1" && child.Nodes[0][1] != "2"))
                                                && (child.Tag is Tuple2<string, Stanowisko> && ((Tuple2<string, Stanowisko>)child.Tag).Item2.Rola == Rola.Brygadzista && child.Tag.ToString() == "tabulator") && child[0] == ("Przydziały na brygadzie:"))
                                            {
                                                // Same collapse, placeholder and restore sequence as
                                                // on the station path.
                                                int val = f_przydzialy.TopVisibleNodeIndex;
                                                child.Expanded = false;
                                                child.Nodes.Clear();
                                                child.Nodes.Add(new[] { "1", "2" });
                                                Application.DoEvents();
                                                child.Expanded = ex;
                                                f_przydzialy.TopVisibleNodeIndex = val;
                                            }
                                        }
                                    }


                                    // The station can also sit one level under a top-level
                                    // Kierownik node; Brygadzista top-level nodes are not searched
                                    // on this path.
                                    if (node.Tag is Stanowisko && ((Stanowisko)node.Tag).Rola == Rola.Kierownik)
                                    {
                                        var childs = node.Nodes.Cast<TreeListNode>().ToArray();
                                        foreach (var child in childs)
                                        {
                                            // Matched by Id only; then its section rows are
                                            // examined.
                                            if (child.Tag is Stanowisko && ((Stanowisko)child.Tag).Id == nP.ValuePrzydzial1.StanowiskoPracownika_Id)
                                            {
                                                var childs2 = child.Nodes.Cast<TreeListNode>().ToArray();
                                                foreach (var child2 in childs2)
                                                {
                                                    // Expansion state of the candidate section row is
                                                    // saved before a possible reset.
                                                    bool ex = child2.Expanded;

                                                    // Same section-row test as for a top-level station:
                                                    // Tuple2 tag with a Brygadzista, "tabulator", the
                                                    // fixed caption, and real children.
                                                    if ((child2.Nodes.Count > 1 || (child2.Nodes.Count == 1 && child2.Nodes[0][0] != "1" && child2.Nodes[0][1] != "2"))
                                                        && (child2.Tag is Tuple2<string, Stanowisko> && ((Tuple2<string, Stanowisko>)child2.Tag).Item2.Rola == Rola.Brygadzista && child2.Tag.ToString() == "tabulator") && child2[0] == ("Przydziały na brygadzie:"))
                                                    {
                                                        // Same reset sequence, with the tree-wide scroll
                                                        // position restored afterwards.
                                                        int val = f_przydzialy.TopVisibleNodeIndex;
                                                        child2.Expanded = false;
                                                        child2.Nodes.Clear();
                                                        child2.Nodes.Add(new[] { "1", "2" });
                                                        Application.DoEvents();
                                                        child2.Expanded = ex;
                                                        f_przydzialy.TopVisibleNodeIndex = val;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Abort from the single dialog reloads only the left list with prod[0].
                        // The time lists, station data and right-hand tree stay as they are.
                        if (dr == DialogResult.Abort)
                        {
                            ZaladujLewaListe(true, prod[0]);
                        }
                    }
                }
                else
                {
                    // The bulk dialog receives the whole widened array, extras first; it is
                    // disposed when this block ends.
                    using (F_NowePrzydzialy anP = new F_NowePrzydzialy())
                    {
                        // As with the single dialog, only OK and Abort lead to any reload.
                        DialogResult dr = anP.ShowDialog(prod, generatorBloczkow);

                        if (dr == DialogResult.OK)
                        {
                            // The rough-time lists are cleared once here for all stations that
                            // follow.
                            generatorBloczkow.PrzyblizoneCzasy = null;
                            generatorBloczkow.PrzyblizoneCzasyKolejkowe = null;
                            // The left list is reloaded once with prod[0], before any station is
                            // processed.
                            ZaladujLewaListe(true, prod[0]);

                            // Stations come from the returned assignments, grouped by
                            // StanowiskoPracownika_Id so each is processed once; the first
                            // assignment of a group supplies the Stanowisko object. Assignments on
                            // stations 7, 7 and 9 give two passes, for 7 and for 9.
                            foreach (Stanowisko stanowisko in anP.ValuePrzydzialy.GroupBy(x => x.StanowiskoPracownika_Id).Select(x => x.First().StanowiskoPracownika))
                            {
                                // Each station picks its own path by role, so one bulk result can
                                // mix station reloads with brigade reloads.
                                if (stanowisko.Rola == Rola.Pracownik)
                                {
                                    bool blad;
                                    // Called once for each machine station. The rough-time
                                    // lists were cleared only once, before this loop.
                                    generatorBloczkow.Buffor_przydzialyStanowisk(out blad, stanowisko.Id, true, null, null, FindForm());

                                    // The top-level nodes are taken again for every station, since
                                    // earlier stations may have rebuilt child collections.
                                    var boxNodes = f_przydzialy.Nodes.Cast<TreeListNode>().ToArray();

                                    foreach (var node in boxNodes)
                                    {
                                        // Expansion state saved for this station's reset.
                                        bool ex = node.Expanded;

                                        // Same reset test as on the single path, matched against
                                        // the current station's id.
                                        if ((node.Nodes.Count > 1 || (node.Nodes.Count == 1 && node.Nodes[0][0] != "1" && node.Nodes[0][1] != "2")) && node.Tag != null
                                            && node.Tag is Stanowisko && ((Stanowisko)node.Tag).Rola == Rola.Pracownik && ((Stanowisko)node.Tag).Id == stanowisko.Id)
                                        {
                                            // Collapse, placeholder, DoEvents, restore expansion,
                                            // restore scroll position.
                                            int val = f_przydzialy.TopVisibleNodeIndex;
                                            node.Expanded = false;
                                            node.Nodes.Clear();
                                            node.Nodes.Add(new[] { "1", "2" });
                                            Application.DoEvents();
                                            node.Expanded = ex;
                                            f_przydzialy.TopVisibleNodeIndex = val;
                                        }


                                        // Label for the current station's top-level node, written
                                        // even when the node held only the placeholder.
                                        if (node.Tag is Stanowisko && ((Stanowisko)node.Tag).Rola == Rola.Pracownik && ((Stanowisko)node.Tag).Id == stanowisko.Id)
                                        {
                                            // In the akord-only case the label comes from
                                            // PrzyblizoneCzasy by this station's id. The next
                                            // statement is the exact complement and uses
                                            // PrzyblizoneCzasyKolejkowe. If no entry matches,
                                            // nothing is written.
                                            if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe || ((Stanowisko)node.Tag).TrybZadan == TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasy.Any(x => x.Item1 == stanowisko.Id))
                                                node.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == stanowisko.Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == stanowisko.Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());

                                            // Same time formula: Item3 * 60 divided by
                                            // RozdzielczoscNormyProdukcji, then formatted by
                                            // HHmmss after the count in Item2.
                                            if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != RodzajePrzydzialow.TylkoAkordowe && ((Stanowisko)node.Tag).TrybZadan != TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasyKolejkowe.Any(x => x.Item1 == stanowisko.Id))
                                                node.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == stanowisko.Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == stanowisko.Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());

                                        }

                                        // Group nodes are searched two levels deep for the current
                                        // station, as on the single path.
                                        if (node.Tag is Stanowisko && (((Stanowisko)node.Tag).Rola == Rola.Kierownik || ((Stanowisko)node.Tag).Rola == Rola.Brygadzista))
                                        {
                                            var childs = node.Nodes.Cast<TreeListNode>().ToArray();
                                            foreach (var child in childs)
                                            {
                                                // Expansion state of this child saved before a
                                                // possible reset.
                                                ex = child.Expanded;

                                                // Reset test for the current station under a
                                                // Kierownik or Brygadzista node.
                                                if ((child.Nodes.Count > 1 || (child.Nodes.Count == 1 && child.Nodes[0][0] != "1" && child.Nodes[0][1] != "2")) && child.Tag != null
                                                    && child.Tag is Stanowisko && ((Stanowisko)child.Tag).Rola == Rola.Pracownik && ((Stanowisko)child.Tag).Id == stanowisko.Id)
                                                {
                                                    // Same reset sequence for the child node.
                                                    int val = f_przydzialy.TopVisibleNodeIndex;
                                                    child.Expanded = false;
                                                    child.Nodes.Clear();
                                                    child.Nodes.Add(new[] { "1", "2" });
                                                    Application.DoEvents();
                                                    child.Expanded = ex;
                                                    f_przydzialy.TopVisibleNodeIndex = val;
                                                }


                                                // Label for the current station under a group node,
                                                // with the akord-only choice taken from the child's
                                                // TrybZadan.
                                                if (child.Tag is Stanowisko && ((Stanowisko)child.Tag).Rola == Rola.Pracownik && ((Stanowisko)child.Tag).Id == stanowisko.Id)
                                                {
                                                    if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe || ((Stanowisko)child.Tag).TrybZadan == TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasy.Any(x => x.Item1 == stanowisko.Id))
                                                        child.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == stanowisko.Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == stanowisko.Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());

                                                    if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != RodzajePrzydzialow.TylkoAkordowe && ((Stanowisko)child.Tag).TrybZadan != TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasyKolejkowe.Any(x => x.Item1 == stanowisko.Id))
                                                        child.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == stanowisko.Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == stanowisko.Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());

                                                }

                                                // Nested group node: its children are the deepest
                                                // level visited for this station.
                                                if (child.Tag is Stanowisko && (((Stanowisko)child.Tag).Rola == Rola.Kierownik || ((Stanowisko)child.Tag).Rola == Rola.Brygadzista))
                                                {
                                                    var childs2 = child.Nodes.Cast<TreeListNode>().ToArray();
                                                    foreach (var child2 in childs2)
                                                    {
                                                        // Expansion state of the third-level node saved.
                                                        ex = child2.Expanded;

                                                        // Reset test at the third level for the current
                                                        // station.
                                                        if ((child2.Nodes.Count > 1 || (child2.Nodes.Count == 1 && child2.Nodes[0][0] != "1" && child2.Nodes[0][1] != "2")) && child2.Tag != null
                                                            && child2.Tag is Stanowisko && ((Stanowisko)child2.Tag).Rola == Rola.Pracownik && ((Stanowisko)child2.Tag).Id == stanowisko.Id)
                                                        {
                                                            // Same reset sequence at the third level.
                                                            int val = f_przydzialy.TopVisibleNodeIndex;
                                                            child2.Expanded = false;
                                                            child2.Nodes.Clear();
                                                            child2.Nodes.Add(new[] { "1", "2" });
                                                            Application.DoEvents();
                                                            child2.Expanded = ex;
                                                            f_przydzialy.TopVisibleNodeIndex = val;
                                                        }


                                                        // Label for the current station at the third level,
                                                        // same rule and formula.
                                                        if (child2.Tag is Stanowisko && ((Stanowisko)child2.Tag).Rola == Rola.Pracownik && ((Stanowisko)child2.Tag).Id == stanowisko.Id)
                                                        {
                                                            if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe || ((Stanowisko)child2.Tag).TrybZadan == TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasy.Any(x => x.Item1 == stanowisko.Id))
                                                                child2.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == stanowisko.Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasy.First(x => x.Item1 == stanowisko.Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());

                                                            if ((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != RodzajePrzydzialow.TylkoAkordowe && ((Stanowisko)child2.Tag).TrybZadan != TrybZadan.TylkoAkordowe) && generatorBloczkow.PrzyblizoneCzasyKolejkowe.Any(x => x.Item1 == stanowisko.Id))
                                                                child2.SetValue(treeListColumn9.AbsoluteIndex, "(" + generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == stanowisko.Id).Item2.ToString() + ") Czas około: " + (generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(x => x.Item1 == stanowisko.Id).Item3 * 60 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss());

                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    bool blad;
                                    // Brigade reload for a non-Pracownik station in the bulk
                                    // result; no label is written for it.
                                    generatorBloczkow.Buffor_przydzialyBrygad(out blad, stanowisko.Id, true, null, null);

                                    // Top-level nodes are read for this station's section rows.
                                    var boxNodes = f_przydzialy.Nodes.Cast<TreeListNode>().ToArray();

                                    foreach (var node in boxNodes)
                                    {
                                        // The station's own top-level node, matched by Id whatever
                                        // its role.
                                        if (node.Tag is Stanowisko && ((Stanowisko)node.Tag).Id == stanowisko.Id)
                                        {
                                            var childs = node.Nodes.Cast<TreeListNode>().ToArray();
                                            foreach (var child in childs)
                                            {
                                                bool ex = child.Expanded;

                                                // Only the "Przydziały na brygadzie:" section row
                                                // with a Brygadzista Tuple2 tag and "tabulator"
                                                // text, holding real children, is reset.
                                                if ((child.Nodes.Count > 1 || (child.Nodes.Count == 1 && child.Nodes[0][0] != "1" && child.Nodes[0][1] != "2"))
                                                    && (child.Tag is Tuple2<string, Stanowisko> && ((Tuple2<string, Stanowisko>)child.Tag).Item2.Rola == Rola.Brygadzista && child.Tag.ToString() == "tabulator") && child[0] == ("Przydziały na brygadzie:"))
                                                {
                                                    // Same collapse, placeholder and restore sequence.
                                                    int val = f_przydzialy.TopVisibleNodeIndex;
                                                    child.Expanded = false;
                                                    child.Nodes.Clear();
                                                    child.Nodes.Add(new[] { "1", "2" });
                                                    Application.DoEvents();
                                                    child.Expanded = ex;
                                                    f_przydzialy.TopVisibleNodeIndex = val;
                                                }
                                            }
                                        }

                                        // Stations one level under a top-level Kierownik node are
                                        // searched as well; Brygadzista top-level nodes are not.
                                        if (node.Tag is Stanowisko && ((Stanowisko)node.Tag).Rola == Rola.Kierownik)
                                        {
                                            var childs = node.Nodes.Cast<TreeListNode>().ToArray();
                                            // childToPrzydzielD is a station node under the
                                            // Kierownik; its own children are the candidate
                                            // section rows.
                                            foreach (var childToPrzydzielD in childs)
                                            {
                                                // Matched by Id only, as for the top-level case.
                                                if (childToPrzydzielD.Tag is Stanowisko && ((Stanowisko)childToPrzydzielD.Tag).Id == stanowisko.Id)
                                                {
                                                    var childs2 = childToPrzydzielD.Nodes.Cast<TreeListNode>().ToArray();
                                                    foreach (var child2 in childs2)
                                                    {
                                                        // Expansion state of the candidate section row kept
                                                        // for the reset.
                                                        bool ex = child2.Expanded;

                                                        // Same section-row test as above, one level deeper.
                                                        if ((child2.Nodes.Count > 1 || (child2.Nodes.Count == 1 && child2.Nodes[0][0] != "1" && child2.Nodes[0][1] != "2"))
                                                            && (child2.Tag is Tuple2<string, Stanowisko> && ((Tuple2<string, Stanowisko>)child2.Tag).Item2.Rola == Rola.Brygadzista && child2.Tag.ToString() == "tabulator") && child2[0] == ("Przydziały na brygadzie:"))
                                                        {
                                                            // Same reset sequence, restoring the tree-wide
                                                            // scroll position.
                                                            int val = f_przydzialy.TopVisibleNodeIndex;
                                                            child2.Expanded = false;
                                                            child2.Nodes.Clear();
                                                            child2.Nodes.Add(new[] { "1", "2" });
                                                            Application.DoEvents();
                                                            child2.Expanded = ex;
                                                            f_przydzialy.TopVisibleNodeIndex = val;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Abort from the bulk dialog reloads only the left list, as on the single
                        // path.
                        if (dr == DialogResult.Abort)
                        {
                            ZaladujLewaListe(true, prod[0]);
                        }
                    }
                }
            }
        }
    }
}
