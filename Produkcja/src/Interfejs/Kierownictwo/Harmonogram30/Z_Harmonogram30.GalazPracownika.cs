/*
 * Rebuilds the child rows under one station node of the schedule tree so they list that station's
 * assignments, reusing the rows already there instead of clearing the node.
 * PrzeladujGalazPracownika finds the station on the node or its parent and fetches its assignments
 * through generatorBloczkow. It then moves a running row index through a fixed sequence of status
 * groups, overwriting or appending rows, and finally trims the rows left over. A Brygadzista
 * station gets one flat list; every other role gets regular work grouped by status, followed by an
 * optional piece-work section under a header row. All writes sit between BeginUpdate and EndUpdate
 * on f_przydzialy, and the row whose assignment Id equals doZaznaczenia becomes the only
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adWspolne;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class Z_Harmonogram30 : UserControl, Kontrolki.IZakladkaNV
    {
        /// <summary>
        /// Rows are matched by position, not looked up by Id: row i is compared with the i-th
        /// assignment written. An unchanged list therefore costs only the small refresh in the else
        /// branches, while any shift forces rewrites. doZaznaczenia is dereferenced for each listed
        /// assignment, so it must be non-null whenever the station has anything to show.
        /// </summary>
        private void PrzeladujGalazPracownika(DevExpress.XtraTreeList.Nodes.TreeListNode tp, adBazaProdukcja.Encje.Przydział doZaznaczenia, bool odnowa)
        {
            // Chooses how column 9 shows progress. True uses the share of the planned quantity
            // already on pallets. False uses the share of the standard time already spent in
            // blocks.
            bool ilosciProcentami = Ustawienia.Handler.ParametryOgolne.IloscGotowaHarmonogramu;
            adBazaProdukcja.Encje.Stanowisko tb = null;
            // The station can be stored three ways: directly as the node's Tag, as Item2 of a
            // Tuple2 Tag, or on the parent node when tp is one of the station's child rows.
            if (tp.Tag is adBazaProdukcja.Encje.Stanowisko) tb = tp.Tag as adBazaProdukcja.Encje.Stanowisko;
            else
            {
                // With a Tuple2 Tag the station is the second item; the string first item is not
                // read here.
                if (tp.Tag is adWspolne.Tuple2<string, adBazaProdukcja.Encje.Stanowisko>)
                {
                    tb = ((adWspolne.Tuple2<string, adBazaProdukcja.Encje.Stanowisko>)tp.Tag).Item2;
                }
                else
                {
                    // Fallback for a child row. The parent's Tag must itself be a Stanowisko; a
                    // parent tagged with a Tuple2 is not unpacked.
                    if (tp.ParentNode != null && tp.ParentNode.Tag is adBazaProdukcja.Encje.Stanowisko) tb = tp.ParentNode.Tag as adBazaProdukcja.Encje.Stanowisko;
                }
            }
            // A node carrying none of these tags, such as a label row, leaves the tree untouched.
            // This return comes before BeginUpdate, so no update batch is left open.
            if (tb == null) return;
            bool blad;
            adBazaProdukcja.Encje.Przydział[] przydzialy;
            // Only Rola.Pracownik reads Buffor_przydzialyStanowisk, which also gets the owning
            // form. Every other role, Brygadzista included, reads Buffor_przydzialyBrygad.
            if (tb.Rola == adBazaProdukcja.Encje.Rola.Pracownik) przydzialy = generatorBloczkow.Buffor_przydzialyStanowisk(out blad, tb.Id, true, null, null, FindForm());
            else przydzialy = generatorBloczkow.Buffor_przydzialyBrygad(out blad, tb.Id, true, null, null);
            // Suspends tree redraws so the many SetValue calls below repaint only once, at the
            // EndUpdate at the end of the method.
            f_przydzialy.BeginUpdate();
            // Running row index shared by every section below. Each listed assignment or header
            // writes row i and then increments it. After the last section, i equals the number of
            // rows in use, and every row from i onward is surplus.
            int i = 0;
            // When set, column 1 is prefixed with the position's Symbol.
            bool symbolWyswietlanyNaGant = Ustawienia.Handler.ParametryOgolne.PokazSymbolNaHarmonogramie;
            // Only Brygadzista takes the flat layout. Any other role uses the grouped layout in
            // the else branch, whichever buffer its assignments came from.
            if (tb.Rola == adBazaProdukcja.Encje.Rola.Brygadzista)
            {
                // Takes every status except ZakonczonyAnulowany, piece-work and regular alike, in
                // NumerPorzadkowy order. The Akordowy flag only decides which of the two nearly
                // identical bodies writes the row.
                foreach (adBazaProdukcja.Encje.Przydział p in przydzialy.Where(p => p.StatusPrzydzialu != adBazaProdukcja.Encje.StatusPrzydzialu.ZakonczonyAnulowany).OrderBy(p => p.NumerPorzadkowy))
                {
                    // Regular assignment: column 9 gets 0, and a row that already shows this same
                    // assignment only has its planned time refreshed.
                    if (p.Akordowy == false)
                    {
                        // Appends a blank row when the node has no row at index i yet. The
                        // two-element array seeds only the first columns; the rest are set below.
                        if (tp.Nodes.Count <= i) tp.Nodes.Add(new object[] { "", "" });
                        // A full rewrite happens for a fresh row (null Tag) or for a row holding a
                        // different assignment. A row tagged with a string is neither, so it goes
                        // to the short refresh branch.
                        if (tp.Nodes[i].Tag == null || (tp.Nodes[i].Tag is adBazaProdukcja.Encje.Przydział && ((adBazaProdukcja.Encje.Przydział)tp.Nodes[i].Tag).Id != p.Id))
                        {
                            tp.Nodes[i].SetValue(0, p.ToString());
                            // Column 1 joins an optional "Symbol - " prefix, the item name and "
                            // [KodDostawy]" when the delivery code is non-empty. For example,
                            // symbol A1, name Rama and code K7 give "A1 - Rama [K7]"; with an
                            // empty code the brackets are omitted.
                            tp.Nodes[i].SetValue(1, ((symbolWyswietlanyNaGant ? p.PozycjaZlecenia.Symbol + " - " : "") + p.PozycjaZlecenia.Nazwa + (p.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.PozycjaZlecenia.KodDostawy + "]")));
                            // This list shows planned duration instead of dates: the standard
                            // seconds from the norm at the configured resolution, formatted by
                            // HHmmss. Column 3 stays empty.
                            tp.Nodes[i].SetValue(2, "Czas: " + p.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, "").HHmmss());
                            tp.Nodes[i].SetValue(3, null);
                            // Column 4 is the quantity with three decimals and a literal space as
                            // thousands separator, prefixed with "*" when Sparowany is set. For
                            // example, 1234.5 on a paired assignment shows as "*1 234.500".
                            tp.Nodes[i].SetValue(4, ((p.Sparowany != null ? "*" : "") + string.Format("{0:# ##0.000}", p.Ilosc)));
                            // Column 5 is total mass: quantity times the product's Masa from the
                            // buffer. An IdTw_Sub the buffer does not know counts as mass 0. For
                            // example, 12 units of 2.5 give 30.
                            tp.Nodes[i].SetValue(5, p.Ilosc * (generatorBloczkow.buffor.GetTowarGT(p.PozycjaZlecenia.IdTw_Sub) == null ? 0M : generatorBloczkow.buffor.GetTowarGT(p.PozycjaZlecenia.IdTw_Sub).Masa));
                            tp.Nodes[i].SetValue(6, adBazaProdukcja.Encje.ExStatusPrzydziału.GetNapis(p.StatusPrzydzialu));
                            // Column 7 is true only for an assignment released from the queue;
                            // column 8 mirrors its Akordowy flag.
                            tp.Nodes[i].SetValue(7, p.FlagaUwonienia == adBazaProdukcja.Encje.FlagaUwonieniaPrzydzialu.UwolnionyZKolejki);
                            tp.Nodes[i].SetValue(8, p.Akordowy);
                            tp.Nodes[i].SetValue(9, 0);
                            // Column 10 is the position's own deadline when it has one, otherwise
                            // the deadline of its parent order, formatted as dd.MM.yy.
                            tp.Nodes[i].SetValue(10, (p.PozycjaZlecenia.TerminPozycji.HasValue ? p.PozycjaZlecenia.TerminPozycji.Value : generatorBloczkow.buffor.GetZlecenie(p.PozycjaZlecenia.Zlecenie_Id).Termin).ToString("dd.MM.yy"));
                            // Column 11 appends " (Stan: X)" only when a norm exists and its
                            // trimmed machine state is non-blank.
                            tp.Nodes[i].SetValue(11, p.DodatkoweInfo + ((p.NormaProdukcji != null && p.NormaProdukcji.StanMaszyny.Trim() != "") ? " (Stan: " + p.NormaProdukcji.StanMaszyny.Trim() + ")" : ""));
                            tp.Nodes[i].SetValue(12, null);
                            // The state icon is chosen in priority order. After a reset to -1, the
                            // checks are: held position (3), missing raw materials (0), ZIssue
                            // (2), ZReceipt (1). Each later check runs only while the index is
                            // still -1, so the first match wins.
                            tp.Nodes[i].StateImageIndex = -1;
                            // All three mode-status checks are gated on TrybyZP not being
                            // Niekatywne, so in that mode only the raw-material icon can appear.
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.Wstrzymany) tp.Nodes[i].StateImageIndex = 3;
                            // CzySaWszystkieSurowcePrzydzialu is called only when the option is on
                            // and no held icon was set. A true result keeps -1.
                            if (Ustawienia.Handler.ParametryZaopatrzenie.IkonaSkladnikowNaHarmonogramie && tp.Nodes[i].StateImageIndex == -1) tp.Nodes[i].StateImageIndex = generatorBloczkow.CzySaWszystkieSurowcePrzydzialu(p, tb) ? -1 : 0;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && tp.Nodes[i].StateImageIndex == -1 && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.ZIssue) tp.Nodes[i].StateImageIndex = 2;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && tp.Nodes[i].StateImageIndex == -1 && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.ZReceipt) tp.Nodes[i].StateImageIndex = 1;

                            // Node and selected images follow the assignment's own flag through
                            // FlagaIdFlagaIndex. If the lookup throws, the empty catch leaves both
                            // images unchanged.
                            try
                            {
                                tp.Nodes[i].SelectImageIndex = FlagaIdFlagaIndex[p.FlagaWlasna_Id];
                                tp.Nodes[i].ImageIndex = FlagaIdFlagaIndex[p.FlagaWlasna_Id];
                            }
                            catch { }
                        }
                        else
                        {
                            // Same assignment in the same row: only the planned duration is
                            // recomputed, and every other column keeps its earlier value.
                            tp.Nodes[i].SetValue(2, "Czas: " + p.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, "").HHmmss());
                            tp.Nodes[i].SetValue(3, null);
                        }
                        // Tag is set on every pass, so the next reload compares row i against this
                        // assignment.
                        tp.Nodes[i].Tag = p;
                        // When the target assignment is listed, the tree-wide selection is cleared
                        // first, so this row ends up as the only one selected. If the target is
                        // not listed, the selection stays as it was.
                        if (p.Id == doZaznaczenia.Id)
                        {
                            tp.TreeList.Selection.Clear();
                            tp.Nodes[i].Selected = true;
                        }
                        // Only rows actually written advance i. Cancelled assignments are filtered
                        // out beforehand and take no row.
                        i++;
                    }
                    else
                    {
                        // Piece-work row: filled as above except column 9 is null instead of 0.
                        // There is no refresh branch, so a row already holding this assignment
                        // keeps every value.
                        if (tp.Nodes.Count <= i) tp.Nodes.Add(new object[] { "", "" });
                        if (tp.Nodes[i].Tag == null || (tp.Nodes[i].Tag is adBazaProdukcja.Encje.Przydział && ((adBazaProdukcja.Encje.Przydział)tp.Nodes[i].Tag).Id != p.Id))
                        {
                            tp.Nodes[i].SetValue(0, p.ToString());
                            tp.Nodes[i].SetValue(1, ((symbolWyswietlanyNaGant ? p.PozycjaZlecenia.Symbol + " - " : "") + p.PozycjaZlecenia.Nazwa + (p.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.PozycjaZlecenia.KodDostawy + "]")));
                            tp.Nodes[i].SetValue(2, "Czas: " + p.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, "").HHmmss());
                            tp.Nodes[i].SetValue(3, null);
                            tp.Nodes[i].SetValue(4, ((p.Sparowany != null ? "*" : "") + string.Format("{0:# ##0.000}", p.Ilosc)));
                            tp.Nodes[i].SetValue(5, p.Ilosc * (generatorBloczkow.buffor.GetTowarGT(p.PozycjaZlecenia.IdTw_Sub) == null ? 0M : generatorBloczkow.buffor.GetTowarGT(p.PozycjaZlecenia.IdTw_Sub).Masa));
                            tp.Nodes[i].SetValue(6, adBazaProdukcja.Encje.ExStatusPrzydziału.GetNapis(p.StatusPrzydzialu));
                            tp.Nodes[i].SetValue(7, p.FlagaUwonienia == adBazaProdukcja.Encje.FlagaUwonieniaPrzydzialu.UwolnionyZKolejki);
                            tp.Nodes[i].SetValue(8, p.Akordowy);
                            tp.Nodes[i].SetValue(9, null);
                            tp.Nodes[i].SetValue(10, (p.PozycjaZlecenia.TerminPozycji.HasValue ? p.PozycjaZlecenia.TerminPozycji.Value : generatorBloczkow.buffor.GetZlecenie(p.PozycjaZlecenia.Zlecenie_Id).Termin).ToString("dd.MM.yy"));
                            tp.Nodes[i].SetValue(11, p.DodatkoweInfo + ((p.NormaProdukcji != null && p.NormaProdukcji.StanMaszyny.Trim() != "") ? " (Stan: " + p.NormaProdukcji.StanMaszyny.Trim() + ")" : ""));
                            tp.Nodes[i].SetValue(12, null);
                            tp.Nodes[i].StateImageIndex = -1;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.Wstrzymany) tp.Nodes[i].StateImageIndex = 3;
                            if (Ustawienia.Handler.ParametryZaopatrzenie.IkonaSkladnikowNaHarmonogramie && tp.Nodes[i].StateImageIndex == -1) tp.Nodes[i].StateImageIndex = generatorBloczkow.CzySaWszystkieSurowcePrzydzialu(p, tb) ? -1 : 0;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && tp.Nodes[i].StateImageIndex == -1 && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.ZIssue) tp.Nodes[i].StateImageIndex = 2;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && tp.Nodes[i].StateImageIndex == -1 && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.ZReceipt) tp.Nodes[i].StateImageIndex = 1;
                            try
                            {
                                tp.Nodes[i].SelectImageIndex = FlagaIdFlagaIndex[p.FlagaWlasna_Id];
                                tp.Nodes[i].ImageIndex = FlagaIdFlagaIndex[p.FlagaWlasna_Id];
                            }
                            catch { }
                        }
                        tp.Nodes[i].Tag = p;
                        if (p.Id == doZaznaczenia.Id)
                        {
                            tp.TreeList.Selection.Clear();
                            tp.Nodes[i].Selected = true;
                        }
                        i++;
                    }
                }
                // Trims surplus rows. ile is captured before the loop because Count shrinks with
                // each removal, and index i is removed every time because later rows slide down.
                // For example, with 7 rows and i = 4, row 4 is removed three times, leaving rows 0
                // to 3.
                int ile = tp.Nodes.Count;
                for(int il = i; il < ile; il++)
                {
                    tp.Nodes.Remove(tp.Nodes[i]);
                }
            }
            else
            {
                // Set once a reused row turns out to hold a different assignment. From then on,
                // every later row in every section is fully rewritten, because an insertion or
                // removal shifts every row after it.
                bool zmianaWKolejceWyswietlania = false;
                // Regular work exists, so it is listed in three passes over the same row index,
                // each in NumerPorzadkowy order: in-progress, then paused, then a wider queue
                // pass.
                if (przydzialy.Count(p => p.Akordowy == false) > 0)
                {
                    //// Prace aktywne.

                    foreach (adBazaProdukcja.Encje.Przydział p in przydzialy.Where(p => p.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.W_tolku).OrderBy(p => p.NumerPorzadkowy))
                    {
                        // In-progress pass over status W_tolku. Unlike the Brygadzista list, a row
                        // whose Tag is not an assignment, such as a label string, is also fully
                        // rewritten here.
                        if (tp.Nodes.Count <= i) tp.Nodes.Add(new object[] { "", "" });
                        if (!(tp.Nodes[i].Tag is adBazaProdukcja.Encje.Przydział) || ((adBazaProdukcja.Encje.Przydział)tp.Nodes[i].Tag).Id != p.Id || zmianaWKolejceWyswietlania)
                        {
                            // Only a row that held another assignment counts as a reorder. Filling
                            // a new or label row does not set the flag.
                            if (tp.Nodes[i].Tag is adBazaProdukcja.Encje.Przydział && ((adBazaProdukcja.Encje.Przydział)tp.Nodes[i].Tag).Id != p.Id) zmianaWKolejceWyswietlania = true;
                            decimal sumaZakonczone = 0;
                            // Time-based progress is the seconds of closed saved blocks (Id > 0)
                            // from start to end, plus the seconds of open saved blocks from start
                            // to the current server time. For example, a closed 1200 s block and
                            // an open one started 600 s ago give 1800.
                            if (!ilosciProcentami)
                                sumaZakonczone = (decimal)p.Bloczki.Where(b => b.Id > 0 && b.Status == adBazaProdukcja.Encje.StatusBloczka.Zamknięty).Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds) + (decimal)p.Bloczki.Where(b => b.Id > 0 && b.Status == adBazaProdukcja.Encje.StatusBloczka.Otwarty).Sum(b => (Program.BazaProdukcji.CzasSerwera(false) - b.Data_Od).TotalSeconds);

                            tp.Nodes[i].SetValue(0, p.ToString());
                            tp.Nodes[i].SetValue(1, ((symbolWyswietlanyNaGant ? p.PozycjaZlecenia.Symbol + " - " : "") + p.PozycjaZlecenia.Nazwa + (p.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.PozycjaZlecenia.KodDostawy + "]")));
                            // Columns 2 and 3 span the assignment's blocks: the earliest Data_Od
                            // and the latest Data_Do, or "-" when it has no blocks. The cast to
                            // object lets the dash and a DateTime share one conditional.
                            tp.Nodes[i].SetValue(2, p.Bloczki.Count == 0 ? "-" : (object)p.Bloczki.OrderBy(b => b.Data_Od).First().Data_Od);
                            tp.Nodes[i].SetValue(3, p.Bloczki.Count == 0 ? "-" : (object)p.Bloczki.OrderByDescending(b => b.Data_Do).First().Data_Do);
                            tp.Nodes[i].SetValue(4, ((p.Sparowany != null ? "*" : "") + string.Format("{0:# ##0.000}", p.Ilosc)));
                            tp.Nodes[i].SetValue(5, p.Ilosc * (generatorBloczkow.buffor.GetTowarGT(p.PozycjaZlecenia.IdTw_Sub) == null ? 0M : generatorBloczkow.buffor.GetTowarGT(p.PozycjaZlecenia.IdTw_Sub).Masa));
                            tp.Nodes[i].SetValue(6, adBazaProdukcja.Encje.ExStatusPrzydziału.GetNapis(p.StatusPrzydzialu));
                            tp.Nodes[i].SetValue(7, p.FlagaUwonienia == adBazaProdukcja.Encje.FlagaUwonieniaPrzydzialu.UwolnionyZKolejki);
                            tp.Nodes[i].SetValue(8, p.Akordowy);
                            // Column 9 is percent done. In time mode it is 100 once block seconds
                            // reach the standard seconds; otherwise it is the ratio times 100,
                            // truncated to int, so 1799 of 3600 s gives 49. In quantity mode it is
                            // summed pallet quantity over planned quantity, capped at 100 but not
                            // rounded: 30 of 40 gives 75, and 1 of 3 gives 33.33 and more.
                            tp.Nodes[i].SetValue(9, (!ilosciProcentami ? (decimal)(sumaZakonczone >= p.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, p.PasujeStanMaszyny) ? 100 : (int)((sumaZakonczone / (decimal)p.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, p.PasujeStanMaszyny)) * 100)) : Math.Min(100, (decimal)p.Palety.Sum(pal => pal.Ilosc) / p.Ilosc * 100)));
                            tp.Nodes[i].SetValue(10, (p.PozycjaZlecenia.TerminPozycji.HasValue ? p.PozycjaZlecenia.TerminPozycji.Value : generatorBloczkow.buffor.GetZlecenie(p.PozycjaZlecenia.Zlecenie_Id).Termin).ToString("dd.MM.yy"));
                            tp.Nodes[i].SetValue(11, p.DodatkoweInfo + ((p.NormaProdukcji != null && p.NormaProdukcji.StanMaszyny.Trim() != "") ? " (Stan: " + p.NormaProdukcji.StanMaszyny.Trim() + ")" : ""));
                            tp.Nodes[i].SetValue(12, null);
                            tp.Nodes[i].StateImageIndex = -1;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.Wstrzymany) tp.Nodes[i].StateImageIndex = 3;
                            if (Ustawienia.Handler.ParametryZaopatrzenie.IkonaSkladnikowNaHarmonogramie && tp.Nodes[i].StateImageIndex == -1) tp.Nodes[i].StateImageIndex = generatorBloczkow.CzySaWszystkieSurowcePrzydzialu(p, tb) ? -1 : 0;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && tp.Nodes[i].StateImageIndex == -1 && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.ZIssue) tp.Nodes[i].StateImageIndex = 2;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && tp.Nodes[i].StateImageIndex == -1 && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.ZReceipt) tp.Nodes[i].StateImageIndex = 1;

                            try
                            {
                                tp.Nodes[i].SelectImageIndex = FlagaIdFlagaIndex[p.FlagaWlasna_Id];
                                tp.Nodes[i].ImageIndex = FlagaIdFlagaIndex[p.FlagaWlasna_Id];
                            }
                            catch { }
                        }
                        else
                        {
                            // A row already holding this assignment only has its block span
                            // refreshed. Progress and the other columns keep their last values
                            // until a reorder forces a full rewrite.
                            tp.Nodes[i].SetValue(2, p.Bloczki.Count == 0 ? "-" : (object)p.Bloczki.OrderBy(b => b.Data_Od).First().Data_Od);
                            tp.Nodes[i].SetValue(3, p.Bloczki.Count == 0 ? "-" : (object)p.Bloczki.OrderByDescending(b => b.Data_Do).First().Data_Do);
                        }
                        // Recording the assignment here is what lets the next reload decide
                        // between a full rewrite and the short refresh.
                        tp.Nodes[i].Tag = p;
                        if (p.Id == doZaznaczenia.Id)
                        {
                            tp.TreeList.Selection.Clear();
                            tp.Nodes[i].Selected = true;
                        }
                        i++;
                    }

                    //// Prace wstrzymane.

                    foreach (adBazaProdukcja.Encje.Przydział p in przydzialy.Where(p => p.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.Spauzowane).OrderBy(p => p.NumerPorzadkowy))
                    {
                        // Paused pass over status Spauzowane. Here the full-rewrite test checks
                        // for a null Tag, the same as the Brygadzista list, rather than for a
                        // non-assignment Tag.
                        if (tp.Nodes.Count <= i) tp.Nodes.Add(new object[] { "", "" });
                        if (tp.Nodes[i].Tag == null || (tp.Nodes[i].Tag is adBazaProdukcja.Encje.Przydział && ((adBazaProdukcja.Encje.Przydział)tp.Nodes[i].Tag).Id != p.Id) || zmianaWKolejceWyswietlania)
                        {
                            if (tp.Nodes[i].Tag is adBazaProdukcja.Encje.Przydział && ((adBazaProdukcja.Encje.Przydział)tp.Nodes[i].Tag).Id != p.Id) zmianaWKolejceWyswietlania = true;
                            decimal sumaZakonczone = 0;
                            // Computed exactly as in the in-progress pass, so paused assignments
                            // also show how far they got.
                            if (!ilosciProcentami)
                                sumaZakonczone = (decimal)p.Bloczki.Where(b => b.Id > 0 && b.Status == adBazaProdukcja.Encje.StatusBloczka.Zamknięty).Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds) + (decimal)p.Bloczki.Where(b => b.Id > 0 && b.Status == adBazaProdukcja.Encje.StatusBloczka.Otwarty).Sum(b => (Program.BazaProdukcji.CzasSerwera(false) - b.Data_Od).TotalSeconds);

                            tp.Nodes[i].SetValue(0, p.ToString());
                            tp.Nodes[i].SetValue(1, ((symbolWyswietlanyNaGant ? p.PozycjaZlecenia.Symbol + " - " : "") + p.PozycjaZlecenia.Nazwa + (p.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.PozycjaZlecenia.KodDostawy + "]")));
                            tp.Nodes[i].SetValue(2, p.Bloczki.Count == 0 ? "-" : (object)p.Bloczki.OrderBy(b => b.Data_Od).First().Data_Od);
                            tp.Nodes[i].SetValue(3, p.Bloczki.Count == 0 ? "-" : (object)p.Bloczki.OrderByDescending(b => b.Data_Do).First().Data_Do);
                            tp.Nodes[i].SetValue(4, ((p.Sparowany != null ? "*" : "") + string.Format("{0:# ##0.000}", p.Ilosc)));
                            tp.Nodes[i].SetValue(5, p.Ilosc * (generatorBloczkow.buffor.GetTowarGT(p.PozycjaZlecenia.IdTw_Sub) == null ? 0M : generatorBloczkow.buffor.GetTowarGT(p.PozycjaZlecenia.IdTw_Sub).Masa));
                            tp.Nodes[i].SetValue(6, adBazaProdukcja.Encje.ExStatusPrzydziału.GetNapis(p.StatusPrzydzialu));
                            tp.Nodes[i].SetValue(7, p.FlagaUwonienia == adBazaProdukcja.Encje.FlagaUwonieniaPrzydzialu.UwolnionyZKolejki);
                            tp.Nodes[i].SetValue(8, p.Akordowy);
                            tp.Nodes[i].SetValue(9, (!ilosciProcentami ? (decimal)(sumaZakonczone >= p.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, p.PasujeStanMaszyny) ? 100 : (int)((sumaZakonczone / (decimal)p.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, p.PasujeStanMaszyny)) * 100)) : Math.Min(100, (decimal)p.Palety.Sum(pal => pal.Ilosc) / p.Ilosc * 100)));
                            tp.Nodes[i].SetValue(10, (p.PozycjaZlecenia.TerminPozycji.HasValue ? p.PozycjaZlecenia.TerminPozycji.Value : generatorBloczkow.buffor.GetZlecenie(p.PozycjaZlecenia.Zlecenie_Id).Termin).ToString("dd.MM.yy"));
                            tp.Nodes[i].SetValue(11, p.DodatkoweInfo + ((p.NormaProdukcji != null && p.NormaProdukcji.StanMaszyny.Trim() != "") ? " (Stan: " + p.NormaProdukcji.StanMaszyny.Trim() + ")" : ""));
                            tp.Nodes[i].SetValue(12, null);
                            tp.Nodes[i].StateImageIndex = -1;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.Wstrzymany) tp.Nodes[i].StateImageIndex = 3;
                            if (Ustawienia.Handler.ParametryZaopatrzenie.IkonaSkladnikowNaHarmonogramie && tp.Nodes[i].StateImageIndex == -1) tp.Nodes[i].StateImageIndex = generatorBloczkow.CzySaWszystkieSurowcePrzydzialu(p, tb) ? -1 : 0;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && tp.Nodes[i].StateImageIndex == -1 && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.ZIssue) tp.Nodes[i].StateImageIndex = 2;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && tp.Nodes[i].StateImageIndex == -1 && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.ZReceipt) tp.Nodes[i].StateImageIndex = 1;

                            try
                            {
                                tp.Nodes[i].SelectImageIndex = FlagaIdFlagaIndex[p.FlagaWlasna_Id];
                                tp.Nodes[i].ImageIndex = FlagaIdFlagaIndex[p.FlagaWlasna_Id];
                            }
                            catch { }
                        }
                        else
                        {
                            tp.Nodes[i].SetValue(2, p.Bloczki.Count == 0 ? "-" : (object)p.Bloczki.OrderBy(b => b.Data_Od).First().Data_Od);
                            tp.Nodes[i].SetValue(3, p.Bloczki.Count == 0 ? "-" : (object)p.Bloczki.OrderByDescending(b => b.Data_Do).First().Data_Do);
                        }
                        tp.Nodes[i].Tag = p;
                        if (p.Id == doZaznaczenia.Id)
                        {
                            tp.TreeList.Selection.Clear();
                            tp.Nodes[i].Selected = true;
                        }
                        i++;
                    }

                    //// Prace do wykonania, prace zawieszone.

                    foreach (adBazaProdukcja.Encje.Przydział p in przydzialy.Where(p => p.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.W_kolejce || p.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.Spauzowane || p.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.W_tolku).OrderBy(p => p.NumerPorzadkowy))
                    {
                        // Third pass over every assignment whose status is W_kolejce, Spauzowane
                        // or W_tolku, in NumerPorzadkowy order, written after the rows of the two
                        // passes above. Column 9 is fixed at 0 here.
                        if (tp.Nodes.Count <= i) tp.Nodes.Add(new object[] { "", "" });
                        if (!(tp.Nodes[i].Tag is adBazaProdukcja.Encje.Przydział) || ((adBazaProdukcja.Encje.Przydział)tp.Nodes[i].Tag).Id != p.Id || zmianaWKolejceWyswietlania)
                        {
                            if (tp.Nodes[i].Tag is adBazaProdukcja.Encje.Przydział && ((adBazaProdukcja.Encje.Przydział)tp.Nodes[i].Tag).Id != p.Id) zmianaWKolejceWyswietlania = true;
                            tp.Nodes[i].SetValue(0, p.ToString());
                            tp.Nodes[i].SetValue(1, ((symbolWyswietlanyNaGant ? p.PozycjaZlecenia.Symbol + " - " : "") + p.PozycjaZlecenia.Nazwa + (p.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.PozycjaZlecenia.KodDostawy + "]")));
                            // The block span is shown here too, so a queued assignment with no
                            // blocks shows "-" in both date columns.
                            tp.Nodes[i].SetValue(2, p.Bloczki.Count == 0 ? "-" : (object)p.Bloczki.OrderBy(b => b.Data_Od).First().Data_Od);
                            tp.Nodes[i].SetValue(3, p.Bloczki.Count == 0 ? "-" : (object)p.Bloczki.OrderByDescending(b => b.Data_Do).First().Data_Do);
                            tp.Nodes[i].SetValue(4, ((p.Sparowany != null ? "*" : "") + string.Format("{0:# ##0.000}", p.Ilosc)));
                            tp.Nodes[i].SetValue(5, p.Ilosc * (generatorBloczkow.buffor.GetTowarGT(p.PozycjaZlecenia.IdTw_Sub) == null ? 0M : generatorBloczkow.buffor.GetTowarGT(p.PozycjaZlecenia.IdTw_Sub).Masa));
                            tp.Nodes[i].SetValue(6, adBazaProdukcja.Encje.ExStatusPrzydziału.GetNapis(p.StatusPrzydzialu));
                            tp.Nodes[i].SetValue(7, p.FlagaUwonienia == adBazaProdukcja.Encje.FlagaUwonieniaPrzydzialu.UwolnionyZKolejki);
                            tp.Nodes[i].SetValue(8, p.Akordowy);
                            tp.Nodes[i].SetValue(9, 0);
                            tp.Nodes[i].SetValue(10, (p.PozycjaZlecenia.TerminPozycji.HasValue ? p.PozycjaZlecenia.TerminPozycji.Value : generatorBloczkow.buffor.GetZlecenie(p.PozycjaZlecenia.Zlecenie_Id).Termin).ToString("dd.MM.yy"));
                            tp.Nodes[i].SetValue(11, p.DodatkoweInfo + ((p.NormaProdukcji != null && p.NormaProdukcji.StanMaszyny.Trim() != "") ? " (Stan: " + p.NormaProdukcji.StanMaszyny.Trim() + ")" : ""));
                            tp.Nodes[i].SetValue(12, null);
                            tp.Nodes[i].StateImageIndex = -1;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.Wstrzymany) tp.Nodes[i].StateImageIndex = 3;
                            if (Ustawienia.Handler.ParametryZaopatrzenie.IkonaSkladnikowNaHarmonogramie && tp.Nodes[i].StateImageIndex == -1) tp.Nodes[i].StateImageIndex = generatorBloczkow.CzySaWszystkieSurowcePrzydzialu(p, tb) ? -1 : 0;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && tp.Nodes[i].StateImageIndex == -1 && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.ZIssue) tp.Nodes[i].StateImageIndex = 2;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && tp.Nodes[i].StateImageIndex == -1 && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.ZReceipt) tp.Nodes[i].StateImageIndex = 1;
                            try
                            {
                                tp.Nodes[i].SelectImageIndex = FlagaIdFlagaIndex[p.FlagaWlasna_Id];
                                tp.Nodes[i].ImageIndex = FlagaIdFlagaIndex[p.FlagaWlasna_Id];
                            }
                            catch { }
                        }
                        else
                        {
                            tp.Nodes[i].SetValue(2, p.Bloczki.Count == 0 ? "-" : (object)p.Bloczki.OrderBy(b => b.Data_Od).First().Data_Od);
                            tp.Nodes[i].SetValue(3, p.Bloczki.Count == 0 ? "-" : (object)p.Bloczki.OrderByDescending(b => b.Data_Do).First().Data_Do);
                        }
                        tp.Nodes[i].Tag = p;
                        if (p.Id == doZaznaczenia.Id)
                        {
                            tp.TreeList.Selection.Clear();
                            tp.Nodes[i].Selected = true;
                        }
                        i++;
                    }
                }
                else
                {
                    // With no regular assignments and piece-work set to Wszystkie or
                    // TylkoKolejkowe, row 0 is the "(brak przydziałów)" label, as when the branch
                    // is first expanded, and listing starts at row 1. A station in Akordowe mode
                    // gets no label; its piece-work takes row 0 back below.
                    if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.Wszystkie || Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoKolejkowe)
                    {
                        if (tb.TrybZadan != adBazaProdukcja.Encje.TrybZadan.TylkoAkordowe)
                        {
                            if (tp.Nodes.Count <= i) tp.Nodes.Add(new object[] { "", "" });
                            // Every column and icon is cleared, since the row may have held an
                            // assignment.
                            for (int k = 0; k <= 12; k++) tp.Nodes[i].SetValue(k, k == 0 ? "(brak przydziałów)" : (k == 1 ? " " : null));
                            tp.Nodes[i].StateImageIndex = tp.Nodes[i].ImageIndex = tp.Nodes[i].SelectImageIndex = -1;
                            // A string Tag marks a label row. It never matches doZaznaczenia, and
                            // the next reload's in-progress pass will overwrite it.
                            tp.Nodes[i].Tag = "tabulator";
                        }
                        // Assigned rather than incremented, so a reload always restarts just after
                        // row 0, whether or not a label was written there.
                        i = 1;
                    }
                }
                //// Opcjonalne Prace akordowe.
                if (przydzialy.Count(p => p.Akordowy) > 0)
                {
                    // Oddzielenie Akordów i Prac jeżeli są wyświetlane jednocześnie.
                    if (!(przydzialy.Count(p => p.Akordowy == false) <= 0 && Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != UstawieniaProdukcja.RodzajePrzydzialow.TylkoKolejkowe) || Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.Wszystkie)
                    {
                        // The enclosing test reduces to: regular work exists, or the mode is
                        // Wszystkie or TylkoKolejkowe. A station with no regular work in any other
                        // mode gets neither a header nor an index change.
                        if (przydzialy.Count(p => p.Akordowy == false) == 0 && tb.TrybZadan == adBazaProdukcja.Encje.TrybZadan.TylkoAkordowe)
                        {
                            // Reaching here means there is no regular work and the mode is
                            // Wszystkie or TylkoKolejkowe, so i was set to 1 above. Stepping back
                            // gives 0, and the first piece-work row lands at the top.
                            i--;
                        }
                        else
                        {
                            // Otherwise the header goes at the current index: row 1 after the
                            // label, or right after the last regular row.
                            if (tp.Nodes.Count <= i) tp.Nodes.Add(new object[] { "", "" });
                            // Header row: column 0 text and a "tabulator" string Tag, which keeps
                            // it from being read as an assignment on the next reload.
                            tp.Nodes[i].SetValue(0, "Przydziały akordowe:");
                            tp.Nodes[i].Tag = "tabulator";
                            i++;
                        }
                    }

                    //// Prace akordowe Wykonane w Aktywne.

                    foreach (adBazaProdukcja.Encje.Przydział p in przydzialy.Where(p => p.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.Zakończone).OrderBy(p => p.NumerPorzadkowy))
                    {
                        // Pass over status Zakończone in NumerPorzadkowy order. This pass and the
                        // next have no refresh branch: a row already showing the same assignment
                        // keeps all its values.
                        if (tp.Nodes.Count <= i) tp.Nodes.Add(new object[] { "", "" });
                        if (tp.Nodes[i].Tag == null || (tp.Nodes[i].Tag is adBazaProdukcja.Encje.Przydział && ((adBazaProdukcja.Encje.Przydział)tp.Nodes[i].Tag).Id != p.Id) || zmianaWKolejceWyswietlania)
                        {
                            if (tp.Nodes[i].Tag is adBazaProdukcja.Encje.Przydział && ((adBazaProdukcja.Encje.Przydział)tp.Nodes[i].Tag).Id != p.Id) zmianaWKolejceWyswietlania = true;
                            tp.Nodes[i].SetValue(0, p.ToString());
                            tp.Nodes[i].SetValue(1, ((symbolWyswietlanyNaGant ? p.PozycjaZlecenia.Symbol + " - " : "") + p.PozycjaZlecenia.Nazwa + (p.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.PozycjaZlecenia.KodDostawy + "]")));
                            // Start and end here come from the planned DataStartu plus the
                            // standard seconds, not from blocks. For example, a start at 08:00
                            // with 5400 s ends at 09:30.
                            tp.Nodes[i].SetValue(2, p.DataStartu);
                            tp.Nodes[i].SetValue(3, p.DataStartu.AddSeconds(p.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, p.PasujeStanMaszyny)));
                            tp.Nodes[i].SetValue(4, ((p.Sparowany != null ? "*" : "") + string.Format("{0:# ##0.000}", p.Ilosc)));
                            tp.Nodes[i].SetValue(5, p.Ilosc * (generatorBloczkow.buffor.GetTowarGT(p.PozycjaZlecenia.IdTw_Sub) == null ? 0M : generatorBloczkow.buffor.GetTowarGT(p.PozycjaZlecenia.IdTw_Sub).Masa));
                            tp.Nodes[i].SetValue(6, adBazaProdukcja.Encje.ExStatusPrzydziału.GetNapis(p.StatusPrzydzialu));
                            tp.Nodes[i].SetValue(7, p.FlagaUwonienia == adBazaProdukcja.Encje.FlagaUwonieniaPrzydzialu.UwolnionyZKolejki);
                            tp.Nodes[i].SetValue(8, p.Akordowy);
                            // Time-mode progress is elapsed server time since DataStartu over the
                            // standard seconds. Math.Max keeps the divisor at least 1, and the
                            // result is truncated and capped at 100, so 2700 s elapsed of 3600
                            // gives 75. Quantity mode matches the regular passes.
                            tp.Nodes[i].SetValue(9, (!ilosciProcentami ? (decimal)Math.Min(100, (int)((Program.BazaProdukcji.CzasSerwera(false) - p.DataStartu).TotalSeconds / Math.Max(1, p.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, p.PasujeStanMaszyny)) * 100d)) : Math.Min(100, (decimal)p.Palety.Sum(pal => pal.Ilosc) / p.Ilosc * 100)));
                            tp.Nodes[i].SetValue(10, (p.PozycjaZlecenia.TerminPozycji.HasValue ? p.PozycjaZlecenia.TerminPozycji.Value : generatorBloczkow.buffor.GetZlecenie(p.PozycjaZlecenia.Zlecenie_Id).Termin).ToString("dd.MM.yy"));
                            tp.Nodes[i].SetValue(11, p.DodatkoweInfo + ((p.NormaProdukcji != null && p.NormaProdukcji.StanMaszyny.Trim() != "") ? " (Stan: " + p.NormaProdukcji.StanMaszyny.Trim() + ")" : ""));
                            tp.Nodes[i].SetValue(12, null);
                            tp.Nodes[i].StateImageIndex = -1;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.Wstrzymany) tp.Nodes[i].StateImageIndex = 3;
                            if (Ustawienia.Handler.ParametryZaopatrzenie.IkonaSkladnikowNaHarmonogramie && tp.Nodes[i].StateImageIndex == -1) tp.Nodes[i].StateImageIndex = generatorBloczkow.CzySaWszystkieSurowcePrzydzialu(p, tb) ? -1 : 0;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && tp.Nodes[i].StateImageIndex == -1 && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.ZIssue) tp.Nodes[i].StateImageIndex = 2;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && tp.Nodes[i].StateImageIndex == -1 && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.ZReceipt) tp.Nodes[i].StateImageIndex = 1;

                            try
                            {
                                tp.Nodes[i].SelectImageIndex = FlagaIdFlagaIndex[p.FlagaWlasna_Id];
                                tp.Nodes[i].ImageIndex = FlagaIdFlagaIndex[p.FlagaWlasna_Id];
                            }
                            catch { }
                        }
                        // Set even when the row was left untouched, keeping the Tag aligned with
                        // the assignment at this position.
                        tp.Nodes[i].Tag = p;
                        if (p.Id == doZaznaczenia.Id)
                        {
                            tp.TreeList.Selection.Clear();
                            tp.Nodes[i].Selected = true;
                        }
                        i++;
                    }
                    //// Prace akordowe Aktywne i do Wykonania.
                    foreach (adBazaProdukcja.Encje.Przydział p in przydzialy.Where(p => p.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.Akord_W_toku || p.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.Akord_W_kolejce || p.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.Spauzowane).OrderBy(p => p.NumerPorzadkowy))
                    {
                        // Pass over statuses Akord_W_toku, Akord_W_kolejce and Spauzowane. Like
                        // the Brygadzista list, column 2 shows a standard duration, column 3 is
                        // empty and no progress value is shown.
                        if (tp.Nodes.Count <= i) tp.Nodes.Add(new object[] { "", "" });
                        if (tp.Nodes[i].Tag == null || (tp.Nodes[i].Tag is adBazaProdukcja.Encje.Przydział && ((adBazaProdukcja.Encje.Przydział)tp.Nodes[i].Tag).Id != p.Id) || zmianaWKolejceWyswietlania)
                        {
                            if (tp.Nodes[i].Tag is adBazaProdukcja.Encje.Przydział && ((adBazaProdukcja.Encje.Przydział)tp.Nodes[i].Tag).Id != p.Id) zmianaWKolejceWyswietlania = true;
                            tp.Nodes[i].SetValue(0, p.ToString());
                            tp.Nodes[i].SetValue(1, ((symbolWyswietlanyNaGant ? p.PozycjaZlecenia.Symbol + " - " : "") + p.PozycjaZlecenia.Nazwa + (p.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.PozycjaZlecenia.KodDostawy + "]")));
                            // The norm lookup here passes PasujeStanMaszyny, whereas the
                            // Brygadzista list passes an empty string.
                            tp.Nodes[i].SetValue(2, "Czas: " + p.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, p.PasujeStanMaszyny).HHmmss());
                            tp.Nodes[i].SetValue(3, null);
                            tp.Nodes[i].SetValue(4, ((p.Sparowany != null ? "*" : "") + string.Format("{0:# ##0.000}", p.Ilosc)));
                            tp.Nodes[i].SetValue(5, p.Ilosc * (generatorBloczkow.buffor.GetTowarGT(p.PozycjaZlecenia.IdTw_Sub) == null ? 0M : generatorBloczkow.buffor.GetTowarGT(p.PozycjaZlecenia.IdTw_Sub).Masa));
                            tp.Nodes[i].SetValue(6, adBazaProdukcja.Encje.ExStatusPrzydziału.GetNapis(p.StatusPrzydzialu));
                            tp.Nodes[i].SetValue(7, p.FlagaUwonienia == adBazaProdukcja.Encje.FlagaUwonieniaPrzydzialu.UwolnionyZKolejki);
                            tp.Nodes[i].SetValue(8, p.Akordowy);
                            // Null rather than 0, so piece-work waiting in this pass shows an
                            // empty progress cell.
                            tp.Nodes[i].SetValue(9, null);
                            tp.Nodes[i].SetValue(10, (p.PozycjaZlecenia.TerminPozycji.HasValue ? p.PozycjaZlecenia.TerminPozycji.Value : generatorBloczkow.buffor.GetZlecenie(p.PozycjaZlecenia.Zlecenie_Id).Termin).ToString("dd.MM.yy"));
                            tp.Nodes[i].SetValue(11, p.DodatkoweInfo + ((p.NormaProdukcji != null && p.NormaProdukcji.StanMaszyny.Trim() != "") ? " (Stan: " + p.NormaProdukcji.StanMaszyny.Trim() + ")" : ""));
                            tp.Nodes[i].SetValue(12, null);
                            tp.Nodes[i].StateImageIndex = -1;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.Wstrzymany) tp.Nodes[i].StateImageIndex = 3;
                            if (Ustawienia.Handler.ParametryZaopatrzenie.IkonaSkladnikowNaHarmonogramie && tp.Nodes[i].StateImageIndex == -1) tp.Nodes[i].StateImageIndex = generatorBloczkow.CzySaWszystkieSurowcePrzydzialu(p, tb) ? -1 : 0;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && tp.Nodes[i].StateImageIndex == -1 && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.ZIssue) tp.Nodes[i].StateImageIndex = 2;
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne && tp.Nodes[i].StateImageIndex == -1 && p.PozycjaZlecenia.StatusTrybu == adBazaProdukcja.Encje.StatusTrybuPozycjiZlecenia.ZReceipt) tp.Nodes[i].StateImageIndex = 1;
                            try
                            {
                                tp.Nodes[i].SelectImageIndex = FlagaIdFlagaIndex[p.FlagaWlasna_Id];
                                tp.Nodes[i].ImageIndex = FlagaIdFlagaIndex[p.FlagaWlasna_Id];
                            }
                            catch { }
                        }
                        tp.Nodes[i].Tag = p;
                        if (p.Id == doZaznaczenia.Id)
                        {
                            tp.TreeList.Selection.Clear();
                            tp.Nodes[i].Selected = true;
                        }
                        i++;
                    }
                }
                //// Podsumowanie

                if (przydzialy.Count(p => p.Akordowy == false) > 0)
                {
                    // Station summary on the branch node itself: the earliest block start and
                    // latest block end across all assignments, or "-" when there are no blocks. It
                    // is written only when regular work exists; otherwise the node keeps its
                    // earlier values.
                    tp.SetValue(2, przydzialy.SelectMany(p => p.Bloczki).Count() == 0 ? "-" : (object)przydzialy.SelectMany(p => p.Bloczki).OrderBy(b => b.Data_Od).First().Data_Od);
                    // SelectMany flattens every assignment's blocks, so the span covers piece-work
                    // blocks as well as regular ones.
                    tp.SetValue(3, przydzialy.SelectMany(p => p.Bloczki).Count() == 0 ? "-" : (object)przydzialy.SelectMany(p => p.Bloczki).OrderByDescending(b => b.Data_Do).First().Data_Do);
                }
                // Same trimming as in the Brygadzista list: removes every row from index i onward,
                // including a stale header or label left from an earlier layout.
                int ile = tp.Nodes.Count;
                for (int il = i; il < ile; il++)
                {
                    tp.Nodes.Remove(tp.Nodes[i]);
                }
            }
            // Closes the batch opened by BeginUpdate, so the tree repaints once with the final set
            // of rows.
            f_przydzialy.EndUpdate();
        }
    }
}
