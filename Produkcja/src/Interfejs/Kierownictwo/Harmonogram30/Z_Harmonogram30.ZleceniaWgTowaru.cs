/*
 * Fills a tree list with production order positions grouped by goods item, applying the group,
 * assignment-status and hide filters read from the form's controls. A goods item with one
 * remaining entry becomes a single root row; one with several becomes a parent row with summed
 * quantities and a child row per entry. Column 5 of each row holds a colour set by comparing Item4
 * and Item6 against Item3, with pink when the due date is close. If a position to select is given,
 * its node is selected and scrolled into view.
 */
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.GridScheme;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using tordeTo.Encje;
using DevExpress.XtraEditors.Repository;
using Produkcja.Interfejs.Kontrolki;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class Z_Harmonogram30 : UserControl, IZakladkaNV
    {
        /// <summary>
        /// Each tuple is read as Item1 position, Item2 due date, Item3 to Item6 quantity columns;
        /// zaznaczenie is matched by Id, and topVisible of -1 leaves the scroll position untouched.
        /// </summary>
        private void ZaladujZlecenia(DevExpress.XtraTreeList.Nodes.TreeListNodes tg, Dictionary<ITowarERP, List<Tuple<PozycjaZlecenia, DateTime, Decimal, Decimal, Decimal, Decimal>>> pp, PozycjaZlecenia zaznaczenie = null, Int32 topVisible = -1)
        {
            var showSymbols = Ustawienia.Handler.ParametryOgolne.PokazSymbolNaHarmonogramie;
            DevExpress.XtraTreeList.Nodes.TreeListNode zaznaczony = null;

            // Goods items whose list is empty are skipped before any filtering.
            foreach (var towar in pp.Where(p => p.Value.Count() > 0))
            {
                // The group filter applies only when an option with a non-null value is chosen,
                // and compares the item's GrupaTowaru_Id with that group's Id.
                if (f_filtrGrupa.WybranaOpcja != null && f_filtrGrupa.WybranaOpcja.Wartosc != null)
                    if (towar.Key.GrupaTowaru_Id != (f_filtrGrupa.WybranaOpcja.Wartosc as IGrupaTowaruERP).Id) continue;

                // Filters below reassign tt to new arrays, so the lists inside pp stay unchanged.
                var tt = towar.Value.ToArray();

                // NONE switches the status filter off; otherwise exactly one of the following
                // branches matches the chosen option.
                if (f_filtrStatus.WybranaOpcja != null && (StatusPrzydzielania)f_filtrStatus.WybranaOpcja.Wartosc != StatusPrzydzielania.NONE)
                {
                    if ((StatusPrzydzielania)f_filtrStatus.WybranaOpcja.Wartosc == StatusPrzydzielania.NiePrzydzielonoNic)
                        tt = tt.Where(p => p.Item4 == Decimal.Zero).ToArray();
                    if ((StatusPrzydzielania)f_filtrStatus.WybranaOpcja.Wartosc == StatusPrzydzielania.PozostaloDoPrzydzielenia)
                        tt = tt.Where(p => p.Item4 < p.Item3).ToArray();
                    if ((StatusPrzydzielania)f_filtrStatus.WybranaOpcja.Wartosc == StatusPrzydzielania.PrzydzielonoWszystko)
                        tt = tt.Where(p => p.Item4 >= p.Item3).ToArray();
                    // Same shortfall test as above, additionally dropping entries whose mode
                    // status is KaskadowyGotowy.
                    if ((StatusPrzydzielania)f_filtrStatus.WybranaOpcja.Wartosc == StatusPrzydzielania.PozostaloDoPrzydzieleniaTylkoDopuszczone)
                        tt = tt.Where(p => p.Item4 < p.Item3).Where(p => p.Item1.StatusTrybu != StatusTrybuPozycjiZlecenia.KaskadowyGotowy).ToArray();
                }

                if (f_filtrUkryj.Checked)
                {
                    // Keeps entries where either Item4 or Item6 is below Item3; for example Item3
                    // 10, Item4 10, Item6 8 is kept, while Item3 10, Item4 10, Item6 10 is hidden.
                    tt = tt.Where(p => p.Item4 < p.Item3 || p.Item6 < p.Item3).ToArray();
                }

                // When filtering removes every entry, no row is added for this goods item.
                if (tt.Count() > 0)
                {
                    if (tt.Count() > 1)
                    {
                        // Parent row columns are label, the four summed quantities, and a colour
                        // that starts as LightGreen and is adjusted by the children below.
                        var g = tg.Add(new object[] {
                            (showSymbols ? towar.Key.Symbol + " - " : "") + towar.Key.Nazwa,
                            tt.Sum(p => p.Item3),
                            tt.Sum(p => p.Item4),
                            tt.Sum(p => p.Item5),
                            tt.Sum(p => p.Item6),
                            Color.LightGreen
                        });
                        if (zaznaczenie != null && tt[0].Item1.Id == zaznaczenie.Id) zaznaczony = g;
                        // The tag carries every position of the goods item from pp, not only the
                        // entries that passed the filters.
                        g.Tag = new KeyValuePair<ITowarERP, List<PozycjaZlecenia>>(towar.Key, towar.Value.Select(p => p.Item1).ToList());

                        foreach (var t in tt)
                        {
                            var pozycja = g.Nodes.Add(new object[] {
                                (showSymbols ? towar.Key.Symbol + " - " : "") + towar.Key.Nazwa + (t.Item1.KodDostawy == "" ? "" : " [" + t.Item1.KodDostawy + "]"),
                                t.Item3,
                                t.Item4,
                                t.Item5,
                                t.Item6,
                                Color.LightGreen
                            });
                            pozycja.Tag = t.Item1;
                            if (zaznaczenie != null && t.Item1.Id == zaznaczenie.Id) zaznaczony = pozycja;

                            // State icons are set only when TrybyZP is positive; other mode
                            // statuses leave the default index.
                            if (Ustawienia.Handler.ParametryOgolne.TrybyZP > 0)
                            {
                                if (t.Item1.StatusTrybu == StatusTrybuPozycjiZlecenia.KaskadowyCzekajacy) pozycja.StateImageIndex = 0;
                                if (t.Item1.StatusTrybu == StatusTrybuPozycjiZlecenia.KaskadowyMozliwy) pozycja.StateImageIndex = 1;
                                if (t.Item1.StatusTrybu == StatusTrybuPozycjiZlecenia.KaskadowyGotowy) pozycja.StateImageIndex = 2;
                            }

                            if (Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(TypObiektuEncji.ZlecenieProdukcji))
                            {
                                // The position's flag Id is used directly as the image index for
                                // both normal and selected states.
                                pozycja.ImageIndex = t.Item1.FlagaWlasna_Id;
                                pozycja.SelectImageIndex = t.Item1.FlagaWlasna_Id;
                            }

                            if (t.Item4 < t.Item3)
                            {
                                // The parent turns LemonChiffon only while still LightGreen, so a
                                // Pink set by an earlier child is not downgraded.
                                pozycja[5] = Color.LemonChiffon;
                                if ((Color)g[5] == Color.LightGreen) g[5] = Color.LemonChiffon;

                                var termin = t.Item2;
                                // The cutoff is midnight at the start of the day after the server
                                // date, so a due date up to that moment marks the shortfall as
                                // urgent.
                                var cutoff = Program.BazaProdukcji.CzasSerwera(false);
                                cutoff = cutoff.AddDays(1);
                                if (termin <= cutoff.Date)
                                {
                                    g[5] = Color.Pink;
                                    pozycja[5] = Color.Pink;
                                };
                            }
                            else if (t.Item6 >= t.Item3)
                            {
                                // The parent takes this colour only when summed Item6 covers
                                // summed Item3 across all filtered entries.
                                pozycja[5] = Color.FromArgb(192, 255, 192);
                                if (tt.Sum(p => p.Item6) >= tt.Sum(p => p.Item3)) g[5] = pozycja[5];
                            }

                        }
                    }
                    else
                    {
                        // With one entry the root row stands for that entry directly, so its label
                        // includes the delivery code.
                        var g = tg.Add(new object[] {
                            (showSymbols ? towar.Key.Symbol + " - " : "") + towar.Key.Nazwa + (tt[0].Item1.KodDostawy == "" ? "" : " [" + tt[0].Item1.KodDostawy + "]"),
                            tt.Sum(p => p.Item3),
                            tt.Sum(p => p.Item4),
                            tt.Sum(p => p.Item5),
                            tt.Sum(p => p.Item6),
                            Color.LightGreen
                        });
                        if (zaznaczenie != null && tt[0].Item1.Id == zaznaczenie.Id) zaznaczony = g;

                        if (Ustawienia.Handler.ParametryOgolne.TrybyZP > 0)
                        {
                            if (tt[0].Item1.StatusTrybu == StatusTrybuPozycjiZlecenia.KaskadowyCzekajacy) g.StateImageIndex = 0;
                            if (tt[0].Item1.StatusTrybu == StatusTrybuPozycjiZlecenia.KaskadowyMozliwy) g.StateImageIndex = 1;
                            if (tt[0].Item1.StatusTrybu == StatusTrybuPozycjiZlecenia.KaskadowyGotowy) g.StateImageIndex = 2;
                        }

                        if (Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(TypObiektuEncji.ZlecenieProdukcji))
                        {
                            g.ImageIndex = tt[0].Item1.FlagaWlasna_Id;
                            g.SelectImageIndex = tt[0].Item1.FlagaWlasna_Id;
                        }

                        // Sums here equal the single entry's own values; the colour rules match
                        // those used for child rows.
                        if (tt.Sum(p => p.Item4) < tt.Sum(p => p.Item3))
                        {
                            g[5] = Color.LemonChiffon;

                            var termin = tt[0].Item2;
                            var cutoff = Program.BazaProdukcji.CzasSerwera(false);
                            cutoff = cutoff.AddDays(1);
                            if (termin <= cutoff.Date) g[5] = Color.Pink;
                        }
                        else if (tt.Sum(p => p.Item6) >= tt.Sum(p => p.Item3)) g[5] = Color.FromArgb(192, 255, 192);

                        // Single rows are tagged with the position itself, parent rows with a
                        // goods-to-positions pair, so handlers reading Tag must tell the two
                        // apart.
                        g.Tag = tt[0].Item1;
                    }
                }
            }

            if (zaznaczony != null)
            {
                // Restoring the top row can throw and is ignored; it runs before MakeNodeVisible
                // so the selected node is still brought into view afterwards.
                try { if (topVisible != -1) f_zlecenia.TopVisibleNodeIndex = topVisible; } catch { }
                zaznaczony.Selected = true;
                f_zlecenia.MakeNodeVisible(zaznaczony);
            }
        }
    }
}
