/*
 * Fills a tree list with one parent node per non-empty group of order positions and one child node
 * per position, after optional text filters on the position's Item2 string and on its customer's
 * full name. Column 5 holds a status colour. It starts light green, turns lemon when Item6 is
 * below Item5, and turns pink when such a position is due by the start of tomorrow. When Item7
 * reaches Item5 it becomes a paler green. Finally the node matching the given position is
 * reselected and scrolled into view.
 */
using tordeTo;
using tordeTo.Encje;
using soldeRio;
using soldeRio.Encje;
using dordaVio;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using zenmeLor;
using adWspolne;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraScheduler;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using NexoSfera;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.UstawieniaProdukcja;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30{ 
    public partial class Z_Harmonogram30 : UserControl, IZakladkaNV
    {
        private void ZaladujZlecenia3(DevExpress.XtraTreeList.Nodes.TreeListNodes tg, Dictionary<string, List<Tuple<PozycjaZlecenia, string, DateTime, ITowarERP, decimal, decimal, decimal>>> pp, PozycjaZlecenia zaznaczenie = null, int topVisible = -1) {
            bool symbol = Ustawienia.Handler.ParametryOgolne.PokazSymbolNaHarmonogramie;
            DevExpress.XtraTreeList.Nodes.TreeListNode dodany = null;
            foreach (var pG in pp.Where(p => p.Value.Count() > 0)) {
                var pozycjeGrupy = pG.Value.ToArray();
                // The filters are applied one after another, so a position must match every active
                // filter by substring.
                if (f_filtrZP.WybranaOpcja != null) pozycjeGrupy = pozycjeGrupy.Where(p => p.Item2.Contains(f_filtrZP.WybranaOpcja.Wartosc.NaString().Trim())).ToArray();
                if (f_filtrZK.WybranaOpcja != null) pozycjeGrupy = pozycjeGrupy.Where(p => p.Item2.Contains(f_filtrZK.WybranaOpcja.Wartosc.NaString().Trim())).ToArray();
                // A missing customer or address counts as an empty name.
                if (f_filtrKH.WybranaOpcja != null) pozycjeGrupy = pozycjeGrupy.Where(p => (generatorBloczkow.buffor.GetKontrahentGT(generatorBloczkow.buffor.GetZlecenie(p.Item1.Zlecenie_Id).Kontrahent_Id)?.AdresSiedziby?.PelnaNazwa ?? "").Contains(f_filtrKH.WybranaOpcja.Wartosc.NaString().Trim())).ToArray();

                if (pozycjeGrupy.Count() > 0) {
                    // Group totals cover only the positions that pass the filters. The fourth
                    // column is Item5 minus Item6, so 10 and 4 give 6.
                    var nGrupy = tg.Add(new object[] { pG.Key, pozycjeGrupy.Sum(p => p.Item5), pozycjeGrupy.Sum(p => p.Item6), pozycjeGrupy.Sum(p => p.Item5 - p.Item6) , pozycjeGrupy.Sum(p => p.Item7), Color.LightGreen });
                    // A later matching child overrides this, since dodany is simply reassigned.
                    if (zaznaczenie != null && pozycjeGrupy[0].Item1.Id == zaznaczenie.Id) dodany = nGrupy;
                    // The tag keeps the group's unfiltered positions, including those hidden by
                    // the filters.
                    nGrupy.Tag = new KeyValuePair<string, List<PozycjaZlecenia>>(pG.Key, pG.Value.Select(p => p.Item1).ToList());
                    foreach (var p in pozycjeGrupy) {
                        var nTow = nGrupy.Nodes.Add(new object[] { p.Item4 == null ? "---" : (symbol ? p.Item4.Symbol + " - " : "") + p.Item4.Nazwa + (p.Item1.KodDostawy == "" ? "" : " [" + p.Item1.KodDostawy + "]"), p.Item5, p.Item6, p.Item5 - p.Item6, p.Item7, Color.LightGreen });
                        nTow.Tag = p.Item1;
                        if (zaznaczenie != null && p.Item1.Id == zaznaczenie.Id) dodany = nTow;
                        // State icons appear only when order modes are enabled. Other statuses
                        // keep the default index.
                        if (Ustawienia.Handler.ParametryOgolne.TrybyZP != TrybyZP.Brak) {
                            if (p.Item1.StatusTrybu == StatusTrybuPozycjiZlecenia.KaskadowyCzekajacy) nTow.StateImageIndex = 0;
                            if (p.Item1.StatusTrybu == StatusTrybuPozycjiZlecenia.KaskadowyMozliwy) nTow.StateImageIndex = 1;
                            if (p.Item1.StatusTrybu == StatusTrybuPozycjiZlecenia.KaskadowyGotowy) nTow.StateImageIndex = 2;
                        }
                        if (Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(TypObiektuEncji.PozycjaZlecenia)) {
                            // The flag id is used directly as the image index.
                            nTow.ImageIndex = p.Item1.FlagaWlasna_Id;
                            nTow.SelectImageIndex = p.Item1.FlagaWlasna_Id;
                        }
                        if (p.Item6 < p.Item5) {
                            nTow[5] = Color.LemonChiffon;
                            // The group turns lemon only from the default green, so a pink set by
                            // an earlier child is kept.
                            if ((Color)nGrupy[5] == Color.LightGreen) nGrupy[5] = Color.LemonChiffon;
                            // With a server time of day 5 at 14:00 the limit is day 6 at 00:00. A
                            // due time of day 5 at 23:00 turns pink, but day 6 at 08:00 does not.
                            if (p.Item3 <= Program.BazaProdukcji.CzasSerwera(false).AddDays(1).Date) {
                                nGrupy[5] = Color.Pink;
                                nTow[5] = Color.Pink;
                            }
                        }
                        else if (p.Item7 >= p.Item5) {
                            nTow[5] = Color.FromArgb(192, 255, 192);
                            // The group takes this colour only when its total Item7 covers its
                            // total Item5.
                            if (pozycjeGrupy.Sum(p1 => p1.Item7) >= pozycjeGrupy.Sum(p1 => p1.Item5)) nGrupy[5] = nTow[5];
                        }
                    }
                }
            }
            if (dodany != null) {
                // A value of -1 keeps the current scroll position, and a failing restore is
                // ignored so that selection still happens.
                try { if (topVisible != -1) f_zlecenia.TopVisibleNodeIndex = topVisible; } catch { }
                dodany.Selected = true;
                f_zlecenia.MakeNodeVisible(dodany);
            }
        }
    }
}
