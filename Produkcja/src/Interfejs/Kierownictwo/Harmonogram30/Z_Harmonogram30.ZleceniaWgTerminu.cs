/*
 * Fills the order tree list with one node per day and, under it, one child node per order position
 * due that day. ZaladujZlecenia2 takes a day-keyed dictionary of tuples (position, deadline,
 * product and four quantities). It optionally narrows each day by the deadline filter, measured
 * against the server's next calendar day. It sums the quantities into the day node and colours
 * column 5 of each node by progress. Afterwards it re-selects the earlier position and restores
 * the scroll offset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Commands;  
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Localization;
using adKontrolki;
using adBazaProdukcja.Encje;
using tordeTo.Encje;
using soldeRio;
using DevExpress.XtraBars;
using DevExpress.Utils.Menu;
using zenmeLor;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.UstawieniaProdukcja;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class Z_Harmonogram30 : UserControl, IZakladkaNV
    {
        /// <summary>
        /// Item1 is the position, Item2 its deadline, Item3 the product (may be null), and Item4 to
        /// Item7 fill columns 1 to 4; topVisible of -1 leaves the scroll offset alone.
        /// </summary>
        private void ZaladujZlecenia2(DevExpress.XtraTreeList.Nodes.TreeListNodes tg, Dictionary<DateTime, List<Tuple<PozycjaZlecenia, DateTime, ITowarERP, decimal, decimal, decimal, decimal>>> pp, PozycjaZlecenia zaznaczenie = null, int topVisible = -1)
        {
            var pokazajSymbol = Ustawienia.Handler.ParametryOgolne.PokazSymbolNaHarmonogramie;
            DevExpress.XtraTreeList.Nodes.TreeListNode fnode = null;
            // Days whose lists are empty never get a node.
            foreach (var dzien in pp.Where(p => p.Value.Count() > 0))
            {
                var elementy = dzien.Value.ToArray();
                // With server time 10 June 15:00 the boundary is 11 June: a deadline of 12 June
                // counts as on time, 11 June as near overdue, and 10 June as overdue.
                if (f_filtrTermin.WybranaOpcja != null && f_filtrTermin.WybranaOpcja.Wartosc != null)
                {
                    if ((StatusTerminu)f_filtrTermin.WybranaOpcja.Wartosc == StatusTerminu.WTerminie)
                        elementy = elementy.Where(p => p.Item2.Date > Program.BazaProdukcji.CzasSerwera().AddDays(1).Date).ToArray();
                    if ((StatusTerminu)f_filtrTermin.WybranaOpcja.Wartosc == StatusTerminu.BliskiePrzeterminowania)
                        elementy = elementy.Where(p => p.Item2.Date == Program.BazaProdukcji.CzasSerwera().AddDays(1).Date).ToArray();
                    if ((StatusTerminu)f_filtrTermin.WybranaOpcja.Wartosc == StatusTerminu.Przeterminowane)
                        elementy = elementy.Where(p => p.Item2.Date < Program.BazaProdukcji.CzasSerwera().AddDays(1).Date).ToArray();
                }
                // A day left with no rows after filtering gets no node.
                if (elementy.Count() > 0)
                {
                    // Column 5 holds the row colour; it starts LightGreen and is changed only by
                    // the rules below.
                    var n = tg.Add(new object[] { dzien.Key,
                                elementy.Sum(p => p.Item4),
                                elementy.Sum(p => p.Item5),
                                elementy.Sum(p => p.Item6),
                                elementy.Sum(p => p.Item7),
                                Color.LightGreen });
                    // A day node match is replaced by its child node once the child loop reaches
                    // the same position.
                    if (zaznaczenie != null && elementy[0].Item1.Id == zaznaczenie.Id)
                        fnode = n;
                    // The tag keeps every position of the day from the input, not only those left
                    // after filtering.
                    n.Tag = new KeyValuePair<DateTime, List<PozycjaZlecenia>>(dzien.Key, dzien.Value.Select(p => p.Item1).ToList());
                    foreach (var o in elementy)
                    {
                        // Shows "---" when no product is attached, otherwise the name, optionally
                        // prefixed by the symbol and suffixed by the delivery code in brackets.
                        var x7 = n.Nodes.Add(new object[] { (o.Item3 == null ? "---" : (pokazajSymbol ? o.Item3.Symbol + " - " : "") + o.Item3.Nazwa + (o.Item1.KodDostawy == "" ? "" : " [" + o.Item1.KodDostawy + "]")),
                            o.Item4, o.Item5, o.Item6, o.Item7, Color.LightGreen });
                        x7.Tag = o.Item1;
                        if (zaznaczenie != null && o.Item1.Id == zaznaczenie.Id)
                            fnode = x7;
                        if (Ustawienia.Handler.ParametryOgolne.TrybyZP != TrybyZP.Brak)
                        {
                            if (o.Item1.StatusTrybu == StatusTrybuPozycjiZlecenia.Ostatnia)
                                x7.StateImageIndex = 0;
                            if (o.Item1.StatusTrybu == StatusTrybuPozycjiZlecenia.Wydana)
                                x7.StateImageIndex = 1;
                            if (o.Item1.StatusTrybu == StatusTrybuPozycjiZlecenia.Potwierdzona)
                                x7.StateImageIndex = 2;
                        }
                        if (Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(TypObiektuEncji.PozycjaZlecenia))
                        {
                            x7.ImageIndex = o.Item1.FlagaWlasna_Id;
                            x7.SelectImageIndex = o.Item1.FlagaWlasna_Id;
                        }
                        // With Item4 = 10 and Item5 = 6 the row turns LemonChiffon, or Pink if its
                        // deadline is on or before tomorrow. The day node goes from LightGreen to
                        // LemonChiffon only, so a day already Pink stays Pink in this branch.
                        if (o.Item5 < o.Item4)
                        {
                            x7[5] = Color.LemonChiffon;
                            if ((Color)n[5] == Color.LightGreen)
                                n[5] = Color.LemonChiffon;
                            if (o.Item2 <= Program.BazaProdukcji.CzasSerwera().AddDays(1).Date)
                            {
                                n[5] = Color.Pink;
                                x7[5] = Color.Pink;
                            }
                        }
                        else
                        {
                            // A row whose Item7 reaches Item4 turns light green; the day node
                            // takes that shade only when the day's Item7 total reaches its Item4
                            // total.
                            if (o.Item7 >= o.Item4)
                            {
                                x7[5] = Color.FromArgb(192, 255, 192);
                                if (elementy.Sum(p => p.Item7) >= elementy.Sum(p => p.Item4))
                                    n[5] = x7[5];
                            }
                        }
                    }
                }
            }
            if (fnode != null)
            {
                // Errors from setting the top index are ignored so the node is still selected and
                // scrolled into view.
                try
                {
                    if (topVisible != -1)
                        f_zlecenia.TopVisibleNodeIndex = topVisible;
                }
                catch { }
                fnode.Selected = true;
                f_zlecenia.MakeNodeVisible(fnode);
            }
        }
    }
}
