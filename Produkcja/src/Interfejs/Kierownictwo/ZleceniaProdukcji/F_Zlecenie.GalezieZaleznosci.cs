/*
 * Builds the dependency tree of a production order, shows its footer totals, formats the positions
 * grid, lists the assignments of the selected tree node and releases the order's lock when the
 * form closes. DostawGalezie walks the tree recursively. Under each childless node it adds the
 * order positions whose goods are components of that node's product, and it adds their quantities
 * into the form's sum_zaleznosci_* fields. The footer summary handler reads those fields back.
 * Each tree node carries its PozycjaZlecenia in Tag, and a focus change in the dependency tree
 * rebuilds the assignment tree from that Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Produkcja.Interfejs.Kontrolki;

using tordeTo;
using tordeTo.Encje;

using adBazaProdukcja;
using adBazaProdukcja.Encje;

using adKontrolki;

using bravaFen;

using adWspolne;
using DevExpress.XtraTreeList.Nodes;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_Zlecenie : Form
    {
        /// <summary>
        /// Adds component positions under the childless nodes of the subtree rooted at tn, using
        /// tn's Tag as the parent position, and returns true if any node was added at any depth.
        /// postepy and gotowe map a position Id to three progress figures and may be null or lack
        /// an Id, in which case those figures count as zero.
        /// </summary>
        bool DostawGalezie(TreeListNode tn,
                            Dictionary<
                                int, Tuple<
                                        decimal,
                                        decimal,
                                        decimal
                                    >
                             > postepy,
                            Dictionary<
                                int, Tuple<
                                        decimal,
                                        decimal,
                                        decimal
                                    >
                             > gotowe)
        {
            // Set by this level's additions or by any recursive call, so the caller learns whether
            // anything changed anywhere below.
            bool r = false;

            PozycjaZlecenia pz = (PozycjaZlecenia)tn.Tag;

            // Only childless nodes are filled, so a node that already has children keeps them and
            // is only descended into below.
            if (tn.Nodes.Count == 0)
            {
                // When no position names pz as its parent, the candidates are the top-level
                // positions (parent Id 0); otherwise they are pz's direct children. A candidate is
                // kept only if it has the same delivery code and a different product, and its
                // product appears among the components of pz's product under pz's norm.
                foreach (var p in (zlecenie.Pozycje.Count(q => q.NadPozycjaZlecenia_Id == pz.Id) == 0 ? zlecenie.Pozycje.Where(q => q.NadPozycjaZlecenia_Id == 0) : zlecenie.Pozycje.Where(q => q.NadPozycjaZlecenia_Id == pz.Id))
                    .Where(p => bufforTowary.ContainsKey(p.IdTw_Sub) && bufforTowary[pz.IdTw_Sub] != null
                        && p.KodDostawy == pz.KodDostawy
                        && BazaSubiektExt.Skladniki(bufforTowary[pz.IdTw_Sub], pz.NormaProdukcji, buffor).Any(s => s.SkladnikKompletu_Id == p.IdTw_Sub)
                        && p.IdTw_Sub != pz.IdTw_Sub))
                {
                    // Zero defaults stand in when postepy is null or has no entry for this
                    // position.
                    decimal IloscZlecona = 0;
                    decimal IloscWyprodukowana = 0;
                    decimal zostaloDoZrobienia = 0;
                    if (postepy != null && postepy.ContainsKey(p.Id))
                    {
                        IloscZlecona = postepy[p.Id].Item1;
                        IloscWyprodukowana = postepy[p.Id].Item2;
                        zostaloDoZrobienia = postepy[p.Id].Item3;
                    }

                    // Same zero defaults, for the readiness figures taken from gotowe.
                    decimal IloscGotowa = 0;
                    decimal WyprodukowanoZPalet = 0;
                    decimal gotoweZZakonczonychPrzydzialow = 0;
                    if (gotowe != null && gotowe.ContainsKey(p.Id))
                    {
                        IloscGotowa = gotowe[p.Id].Item1;
                        WyprodukowanoZPalet = gotowe[p.Id].Item2;
                        gotoweZZakonczonychPrzydzialow = gotowe[p.Id].Item3;
                    }

                    // This method only adds to these totals and never resets them, so every call
                    // keeps adding to the values shown in the footer.
                    sum_zaleznosci_iloscZlecona += p.Ilosc_Zlecenia;
                    sum_zaleznosci_przydzielono += p.Przydziały
                        .Where(x => x.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany)
                        .Sum(x => x.Ilosc);
                    // "Ready" counts two things: the quantity of finished assignments that have a
                    // production record, plus pallet quantities of assignments that have none.
                    sum_zaleznosci_gotowe += p.Przydziały
                        .Where(x => x.Produkcja != null && (x.StatusPrzydzialu == StatusPrzydzialu.Zakończone || x.StatusPrzydzialu == StatusPrzydzialu.Zakończone))
                        .Sum(x => x.Ilosc)
                        + p.Przydziały
                        .Where(x => x.Produkcja == null)
                        .SelectMany(x => x.Palety)
                        .Sum(x => x.Ilosc);
                    // "Done" counts the produced quantity from the production records of finished
                    // assignments, not the assigned amount.
                    sum_zaleznosci_wykonano += p.Przydziały
                        .Where(x => x.Produkcja != null && (x.StatusPrzydzialu == StatusPrzydzialu.Zakończone || x.StatusPrzydzialu == StatusPrzydzialu.Zakończone))
                        .Sum(x => x.Produkcja.Ilosc);

                    // The column order must match the footer handler, which reads columns 4 to 7.
                    // Column 9 is produced / (ordered + remaining) × 100, truncated. For example,
                    // 60 / (100 + 20) × 100 gives 50, and it is 0 when the denominator is 0.
                    // Column 10 depends on IloscGotowaHarmonogramu, and column 11 is the
                    // accepted-production quantity as a percentage of the ordered quantity.
                    TreeListNode na = tn.Nodes.Add(new object[] { 
                        p.Wspolrzedne, p.Symbol, p.Nazwa, p.KodDostawy, p.Ilosc_Zlecenia, 
                        p.Przydziały.Where(x => x.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany).Sum(x => x.Ilosc),
                        p.Przydziały.Where(x => x.Produkcja != null && (x.StatusPrzydzialu == StatusPrzydzialu.Zakończone || x.StatusPrzydzialu == StatusPrzydzialu.Zakończone))
                        .Sum(x => x.Ilosc) + p.Przydziały.Where(x => x.Produkcja == null).SelectMany(x => x.Palety).Sum(x => x.Ilosc),
                        p.Przydziały.Where(x => x.Produkcja != null && (x.StatusPrzydzialu == StatusPrzydzialu.Zakończone || x.StatusPrzydzialu == StatusPrzydzialu.Zakończone))
                        .Sum(x => x.Produkcja.Ilosc),
                        p.Przydziały.SelectMany(x => x.Palety).Sum(x => x.IloscOdprawionaBezDokNULL),
                        IloscZlecona + zostaloDoZrobienia == 0 ? 0 : (int)(IloscWyprodukowana / (IloscZlecona + zostaloDoZrobienia) * 100),
                        !Ustawienia.Handler.ParametryOgolne.IloscGotowaHarmonogramu ?
                        (IloscGotowa + gotoweZZakonczonychPrzydzialow == 0 ? 0 : (int)(WyprodukowanoZPalet / (IloscGotowa + gotoweZZakonczonychPrzydzialow) * 100)) :
                        (p.Przydziały.Where(x => x.Produkcja != null && (x.StatusPrzydzialu == StatusPrzydzialu.Zakończone || x.StatusPrzydzialu == StatusPrzydzialu.Zakończone)).Sum(x => x.Ilosc) +
                        p.Przydziały.Where(x => x.Produkcja == null).SelectMany(x => x.Palety).Sum(x => x.Ilosc)) / p.Ilosc_Zlecenia * 100,
                        (int)(p.Przydziały.Where(x => x.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany)
                        .Where(x => x.Produkcja != null && x.Produkcja.StatusProdukcji == StatusProdukcji.Zaakceptowane).Sum(x => x.Ilosc) / p.Ilosc_Zlecenia * 100),
                });
                    // The Tag lets later recursion and the assignment list read this position
                    // back.
                    na.Tag = p;
                    // Only these three mode values set a state image; any other mode leaves the
                    // node's default.
                    if (p.StatusTrybu == StatusTrybuPozycjiZlecenia.PołączonyZProdukcją) na.StateImageIndex = 0;
                    if (p.StatusTrybu == StatusTrybuPozycjiZlecenia.Wycofany) na.StateImageIndex = 1;
                    if (p.StatusTrybu == StatusTrybuPozycjiZlecenia.Wydzielony) na.StateImageIndex = 2;

                    // FlagaWlasna_Id is used directly as the key here, so the flag map must
                    // contain every flag Id that positions carry.
                    na.ImageIndex = FlagaIdFlagaIndex[p.FlagaWlasna_Id];
                    na.SelectImageIndex = FlagaIdFlagaIndex[p.FlagaWlasna_Id];
                    r = true;
                }
            }

            // Recursion goes no deeper than 50 levels and no deeper than the number of positions.
            // With 3 positions, only nodes at levels 0, 1 and 2 are expanded, which bounds the
            // walk even if components refer back to each other.
            if (tn.Level < Math.Min(50, zlecenie.Pozycje.Count))
            {
                foreach (TreeListNode ntn in tn.Nodes)
                {
                    // Existing children are visited too, so their own leaves get filled.
                    if (DostawGalezie(ntn, postepy, gotowe)) r = true;
                }
            }

            return r;
        }

        private void f_zaleznosci_GetCustomSummaryValue(object sender, DevExpress.XtraTreeList.GetCustomSummaryValueEventArgs e)
        {
            try
            {
                // Footer cells of columns 4 to 7 show the running totals collected by
                // DostawGalezie; any exception here is swallowed and the cell keeps its default.
                if (e.Column.AbsoluteIndex == 4 && e.IsSummaryFooter) e.CustomValue = sum_zaleznosci_iloscZlecona;
                if (e.Column.AbsoluteIndex == 5 && e.IsSummaryFooter) e.CustomValue = sum_zaleznosci_przydzielono;
                if (e.Column.AbsoluteIndex == 6 && e.IsSummaryFooter) e.CustomValue = sum_zaleznosci_gotowe;
                if (e.Column.AbsoluteIndex == 7 && e.IsSummaryFooter) e.CustomValue = sum_zaleznosci_wykonano;
            }
            catch
            {
            }
        }

        private void f_pozycje_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells (row or column index -1) are left as they are.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            // Link cells are recoloured so the link stays readable: white on a selected row, blue
            // otherwise.
            if (f_pozycje.Rows[e.RowIndex].Cells[e.ColumnIndex].GetType() == typeof(DataGridViewLinkCell))
            {
                if (f_pozycje.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
                {
                    ((DataGridViewLinkCell)f_pozycje.Rows[e.RowIndex].Cells[e.ColumnIndex]).LinkColor = Color.White;
                }
                else
                {
                    ((DataGridViewLinkCell)f_pozycje.Rows[e.RowIndex].Cells[e.ColumnIndex]).LinkColor = Color.Blue;
                }

                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    e.CellStyle.WrapMode = DataGridViewTriState.True;

                    // Column 0 of each row holds the PozycjaZlecenia that the row displays.
                    PozycjaZlecenia p = (PozycjaZlecenia)f_pozycje[0, e.RowIndex].Value;
                    // Only when hall-based production is enabled and a station is set does Column2
                    // show the full path: location symbol \ hall symbol \ station.
                    if (e.ColumnIndex == this.Column2.Index && p.Stanowisko != null && Ustawienia.Handler.ParametryOgolne.ProdukcjaHalami)
                    {
                        e.Value = p.Hala.Lokalizacja.Symbol + " \\ " + p.Hala.Symbol + " \\ " + p.Stanowisko;
                    }

                }
            }

            // Column16 gets a tooltip made of the flag's description and the position's own flag
            // note.
            if (e.ColumnIndex == this.Column16.Index)
            {
                var cell = f_pozycje.Rows[e.RowIndex].Cells[e.ColumnIndex];
                var p = (PozycjaZlecenia)f_pozycje[0, e.RowIndex].Value;
                if (p != null && p.FlagaWlasna != null)
                {
                    cell.ToolTipText = p.FlagaWlasna.Opis + ": " + p.FlagaWlasnaUwaga;
                }
            }
        }

        private void F_Zlecenie_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only an order that has an Id other than 0 gets its lock on the production order
            // object released for the chosen user.
            if (zlecenie != null && zlecenie.Id != 0) Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.ZlecenieProdukcji, zlecenie.Id, Ustawienia.Handler.WybranyUżytkownik);
        }

        private void adGrupa5_ZwinietyChanged(object sender, EventArgs e)
        {
        }

        private void f_przydzialy_ZaladujListe(object sender, EventArgs e)
        {
            adBazaProdukcja.Encje.PozycjaZlecenia m = null;
            try
            {
                // Only the first selected node is used, and a failure while reading its Tag simply
                // leaves the list as it is.
                if (this.f_zaleznosci.Selection.Count > 0)
                {
                    m = ((adBazaProdukcja.Encje.PozycjaZlecenia)this.f_zaleznosci.Selection[0].Tag);
                }
            }
            catch
            {
                return;
            }

            if (m == null) return;

            // The assignment tree is cleared before refilling, and assignments ended as cancelled
            // are left out.
            f_przydzialyTree.Nodes.Clear();
            foreach (adBazaProdukcja.Encje.Przydział p in m.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany))
            {
                // Non-piecework assignments measure elapsed time as the sum of their time blocks.
                if (!p.Akordowy)
                {
                    decimal sumaCzasu = Convert.ToDecimal(p.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds));
                    // Without a production record, the norm time is taken for the assigned
                    // quantity. With one, it is taken for produced plus damaged units at the
                    // machine state recorded at start.
                    decimal czasWgNormy = p.Produkcja == null ? p.CzasSekundyWgNormy(p.Ilosc, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) :
                        p.CzasSekundyWgNormy(p.Produkcja.Ilosc + p.Produkcja.IloscUszkodzonych, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, p.StanMaszynyPrzyStarcie);

                    // The worker column shows the station (and its last logged-in worker when the
                    // station is shared) only for a foreman role; otherwise it shows the crew
                    // label. Once production exists, it shows the station name and worker instead.
                    // Progress uses time when IloscGotowaHarmonogramu is off: finished gives 100,
                    // and otherwise elapsed / max(1, norm) × 100, so 1800 s against a 3600 s norm
                    // shows 50. When the setting is on, progress is the reported quantity /
                    // assigned quantity × 100.
                    TreeListNode t = f_przydzialyTree.Nodes.Add(new object[] {
                        p.ToString(), p.PozycjaZlecenia.Stanowisko.ToString(), p.Produkcja==null ? ((p.StanowiskoPracownika.Rola==Rola.Brygadzista)?p.StanowiskoPracownika.ToString()+((p.StanowiskoPracownika.Tryb==TrybStanowiska.Wspoldzielone && (p.StanowiskoPracownika.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera())!=null))?(" ("+p.StanowiskoPracownika.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera()).ToString()+")"):""):"(przydział na brygadę)") 
                                                                                                                                                         : p.Produkcja.Stanowisko.Nazwa + " - (" + p.Produkcja.Pracownik + ")", 
                        p.Ilosc, p.DodatkoweInfo, ExStatusPrzydziału.GetNapis(p.StatusPrzydzialu), p.FlagaUwonienia, p.Akordowy, (p.StatusPrzydzialu==StatusPrzydzialu.Zakończone || p.StatusPrzydzialu==StatusPrzydzialu.W_tolku || p.StatusPrzydzialu==StatusPrzydzialu.Zakończone || p.StatusPrzydzialu==StatusPrzydzialu.Spauzowane)? (DateTime?)p.DataStartu : null, !Ustawienia.Handler.ParametryOgolne.IloscGotowaHarmonogramu ?
                        (p.StatusPrzydzialu==StatusPrzydzialu.Zakończone || p.StatusPrzydzialu==StatusPrzydzialu.Zakończone ? 100 : (sumaCzasu>0 ? (int)(sumaCzasu / Math.Max(1, czasWgNormy) * 100) : 0)) :
                        (p.Ilosc>0 ? (((p.Produkcja==null ? p.Palety.Sum(x=>x.Ilosc) : p.Produkcja.Ilosc+p.Produkcja.IloscUszkodzonych) / p.Ilosc) * 100) : 0)
                        , p.Produkcja==null ? null : (DateTime?)p.Produkcja.DataFinalizacji,
                        p.Produkcja==null ? p.Palety.Sum(x=>x.Ilosc) : p.Produkcja.Ilosc+p.Produkcja.IloscUszkodzonych,
                        p.Produkcja==null ? "" : p.Produkcja.Uwagi});
                    t.Tag = p;
                    // A missing flag maps to key 0 in the flag map.
                    t.SelectImageIndex = FlagaIdFlagaIndex[p.FlagaWlasna == null ? 0 : p.FlagaWlasna_Id];

                    // For norms that correct components by pallet production, each pallet is hung
                    // under its assignment. It is shown with 100 % progress and with its creation
                    // date as both its start and its end.
                    if (p.NormaProdukcji != null && (p.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami || p.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv))
                    {
                        // dodaj palety jako podwieszone wezly
                        foreach (Paleta pa in p.Palety)
                        {
                            t.Nodes.Add(new object[] {
                            pa.NumerPelny, pa.Id, pa.Raportujacy==null ? "" : pa.Raportujacy.ToString(), pa.Ilosc, pa.SposobPakowania==null ? "" : pa.SposobPakowania.Nazwa, "", false, false, pa.DataUtworzenia,
                            100, pa.DataUtworzenia, pa.Ilosc, pa.Uwagi});
                        }
                    }
                }
                else // jeœli jest akordowe przetwarzanie tego dokumentu
                {
                    // Piecework time runs from the start to finalization once production exists.
                    // While the assignment is in progress, it runs from the start to the server's
                    // current time, and otherwise it is zero.
                    decimal sumaCzasu = p.Produkcja != null ? Convert.ToDecimal((p.Produkcja.DataFinalizacji - p.DataStartu).TotalSeconds)
                        : (p.StatusPrzydzialu == StatusPrzydzialu.W_tolku ? Convert.ToDecimal((Program.BazaProdukcji.CzasSerwera() - p.DataStartu).TotalSeconds) : 0);
                    // Unlike the non-piecework branch, the norm time here always uses the machine
                    // state recorded at start.
                    decimal czasWgNormy = p.Produkcja == null ? p.CzasSekundyWgNormy(p.Ilosc, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, p.StanMaszynyPrzyStarcie) :
                        p.CzasSekundyWgNormy(p.Produkcja.Ilosc + p.Produkcja.IloscUszkodzonych, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, p.StanMaszynyPrzyStarcie);
                    // Here the start date is shown only for the in-progress and finished statuses,
                    // not for paused ones, and the time ratio is not capped at 100.
                    TreeListNode t = f_przydzialyTree.Nodes.Add(new object[] { p.ToString(), p.PozycjaZlecenia.Stanowisko.ToString(), p.Produkcja == null ? ((p.StanowiskoPracownika.Rola == Rola.Brygadzista) ? p.StanowiskoPracownika.ToString() + ((p.StanowiskoPracownika.Tryb == TrybStanowiska.Wspoldzielone && (p.StanowiskoPracownika.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera()) != null)) ? (" (" + p.StanowiskoPracownika.OstatnioZalogowanyPracownik(Program.BazaProdukcji.CzasSerwera()).ToString() + ")") : "") : "(przydział na brygadę)")
                                                                                                                       : p.Produkcja.Stanowisko.Nazwa + " - (" + p.Produkcja.Pracownik + ")", 
                    p.Ilosc, p.DodatkoweInfo, ExStatusPrzydziału.GetNapis(p.StatusPrzydzialu), p.FlagaUwonienia, p.Akordowy, (p.StatusPrzydzialu==StatusPrzydzialu.W_tolku || p.StatusPrzydzialu==StatusPrzydzialu.Zakończone || p.StatusPrzydzialu==StatusPrzydzialu.Zakończone)? (DateTime?)p.DataStartu : null, !Ustawienia.Handler.ParametryOgolne.IloscGotowaHarmonogramu ?
                        (p.StatusPrzydzialu==StatusPrzydzialu.Zakończone || p.StatusPrzydzialu==StatusPrzydzialu.Zakończone ? 100 : (int)((sumaCzasu / Math.Max(1, czasWgNormy)) * 100)) :
                        (p.Ilosc>0 ? (((p.Produkcja==null ? p.Palety.Sum(x=>x.Ilosc) : p.Produkcja.Ilosc+p.Produkcja.IloscUszkodzonych) / p.Ilosc) * 100) : 0), 
                        p.Produkcja==null ? null : (DateTime?)p.Produkcja.DataFinalizacji,
                        p.Produkcja==null ? p.Palety.Sum(x=>x.Ilosc) : p.Produkcja.Ilosc+p.Produkcja.IloscUszkodzonych,
                        p.Produkcja==null ? "" : p.Produkcja.Uwagi}
                        );
                    t.Tag = p;
                    t.SelectImageIndex = FlagaIdFlagaIndex[p.FlagaWlasna == null ? 0 : p.FlagaWlasna_Id];

                    if (p.NormaProdukcji != null && (p.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami || p.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv))
                    {
                        // dodaj palety jako podwieszone wezly
                        foreach (Paleta pa in p.Palety)
                        {
                            t.Nodes.Add(new object[] { pa.NumerPelny, pa.Id, pa.Raportujacy == null ? "" : pa.Raportujacy.ToString(), pa.Ilosc, pa.SposobPakowania == null ? "" : pa.SposobPakowania.Nazwa, "", false, false, pa.DataUtworzenia,
                            100, pa.DataUtworzenia, pa.Ilosc, pa.Uwagi });
                        }
                    }
                }

            }
        }

        private void f_zaleznosci_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void f_zaleznosci_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // Each focus change in the dependency tree rebuilds the assignment list for the newly
            // focused position.
            f_przydzialy_ZaladujListe(null, null);
        }
    }
}
