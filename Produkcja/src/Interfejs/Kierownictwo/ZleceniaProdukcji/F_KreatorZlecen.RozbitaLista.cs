/*
 * Builds the production order wizard's exploded tree of selected items and their components, and
 * tallies the quantities that active production orders tie up per product, delivery code and
 * warehouse. RozbitaLista resets the shared state (the f_rozbite tree, zapotrzebowanie,
 * stanyMagazynowe, stanMagazynowyPP and the buffor2 caches). It then adds one root node per
 * selected position and expands its components through WstawKomplet. When the setting is on,
 * UstawZapotrzebowanie walks the finished tree recursively to fill the demand and stock columns.
 * StanMagazynowyPP adds to stanMagazynowyPP, keyed by product, delivery code and warehouse: the
 * fourth field holds quantities expected at output warehouses and the fifth holds component needs
 * at input warehouses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using System.Linq;
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;
using adKontrolki;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{

    public partial class F_KreatorZlecen : Form
    {
        /// <summary>
        /// Every add to stanMagazynowyPP is guarded by a Count check, and updates go through
        /// Single, so each (twId, kod, warehouse) key is kept at most once; a duplicate would make
        /// Single throw.
        /// </summary>
        void StanMagazynowyPP(int twId, string kod,  int[] mag)
        {
            PozycjaZlecenia[] poz;
            // Fills poz with order positions tied to the output warehouses in mag for twId and
            // kod, passing buffor2 so loaded data lands in the shared cache.
            PozycjaZlecenia.Wczytaj_Kreator_PozycjaAktywnychZlecenProdukcjiMagWyjscia(out poz, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor2, twId, kod, mag);
            // Preloads norms and goods for these positions into buffor2 before they are read.
            buffor2.ZaladujNormyProdukcji(poz.Select(p => p.NormaProdukcji_Id).ToArray());
            buffor2.ZaladujTowaryGT(poz.Select(p => p.IdTw_Sub).ToArray());
            // Seeds a zero entry for every requested warehouse, so each one appears in the tally
            // even when no order touches it.
            foreach (var mg in mag) if (stanMagazynowyPP.Count(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == mg) == 0) stanMagazynowyPP.Add(new Tuple2<int, string, int, decimal, decimal>(twId, kod, mg, 0, 0));

            foreach (var pozycja in poz)
            {
                if (!pozycja.Anulowana)
                {
                    // Starts from the full ordered quantity and subtracts allocations that are in
                    // progress or finished but whose production still awaits acceptance; for
                    // example, ordered 100 with one such allocation of 30 leaves 70.
                    decimal a = pozycja.Ilosc_Zlecenia;
                    foreach (var prz in pozycja.Przydziały) if ((prz.StatusPrzydzialu == StatusPrzydzialu.W_tolku || prz.StatusPrzydzialu == StatusPrzydzialu.Zakończone) && prz.Produkcja != null && prz.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji) a -= prz.Ilosc;
                    if (stanMagazynowyPP.Count(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == pozycja.Hala.MagazynWyjscia_Id) == 0) stanMagazynowyPP.Add(new Tuple2<int, string, int, decimal, decimal>(twId, kod, pozycja.Hala.MagazynWyjscia_Id, a , 0));
                    else stanMagazynowyPP.Single(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == pozycja.Hala.MagazynWyjscia_Id).Item4 += a;
                }
                else
                {
                    // For a cancelled position only live allocations count: those not
                    // finished-cancelled whose production is absent or still awaiting acceptance.
                    decimal b = 0;
                    foreach (var prz in pozycja.Przydziały) if (prz.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany && (prz.Produkcja == null || prz.Produkcja != null && prz.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji)) b += prz.Ilosc;
                    if (stanMagazynowyPP.Count(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == pozycja.Hala.MagazynWyjscia_Id) == 0) stanMagazynowyPP.Add(new Tuple2<int, string, int, decimal, decimal>(twId, kod, pozycja.Hala.MagazynWyjscia_Id, b, 0));
                    else stanMagazynowyPP.Single(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == pozycja.Hala.MagazynWyjscia_Id).Item4 += b;
                }
            }

            // Replaces poz with positions tied to the input warehouses in mag, then loads their
            // goods and norms into buffor2.
            PozycjaZlecenia.Wczytaj_Kreator_PozycjaAktywnychZlecenProdukcjiMagWejscia(ref poz, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor2, mag);
            buffor2.ZaladujTowaryGT(poz.Select(p => p.IdTw_Sub).ToArray());
            buffor2.ZaladujNormyProdukcji(poz.Select(p => p.NormaProdukcji_Id).ToArray());
            // Also loads the goods referenced by the buffered norms, since component goods are
            // looked up through buffor2 below.
            buffor2.ZaladujTowaryGTZbuforowanychNormProdukcji();

            foreach (var pozycja in poz)
            {
                // A null kod matches every delivery code, and the short-circuit keeps KodDostawy
                // from being trimmed; entries are still keyed with the null kod.
                if (kod == null || pozycja.KodDostawy.Trim() == kod)
                {
                    // Only components of the position's product that are twId itself contribute.
                    foreach (var sklad in adBazaProdukcja.BazaSubiektExt.Skladniki(buffor2.GetTowarGT(pozycja.IdTw_Sub), pozycja.NormaProdukcji, buffor2).Where(s => s.SkladnikKompletu_Id == twId))
                    {
                        if (pozycja.Ilosc_Zlecenia - pozycja.Przypisano > 0)
                        {
                            decimal br = 0;
                            // Converts the unassigned product quantity into component units; for
                            // example, 10 left, product converter 2, 3 per unit, component
                            // converter 1 gives 10 / 2 * 3 * 1 = 15. Cancelled positions
                            // contribute 0.
                            if (!pozycja.Anulowana) br = ((pozycja.Ilosc_Zlecenia - pozycja.Przypisano) / buffor2.GetTowarGT(pozycja.IdTw_Sub).PrzelicznikJm * sklad.Ilosc) * buffor2.GetTowarGT(sklad.SkladnikKompletu_Id).PrzelicznikJm;

                            // Math.Max keeps negative results from lowering the input warehouse
                            // tally.
                            if (stanMagazynowyPP.Count(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == pozycja.Hala.MagazynWejscia_Id) == 0) stanMagazynowyPP.Add(new Tuple2<int, string, int, decimal, decimal>(twId, kod, pozycja.Hala.MagazynWejscia_Id, 0, Math.Max(0, br)));
                            else stanMagazynowyPP.Single(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == pozycja.Hala.MagazynWejscia_Id).Item5 += Math.Max(0, br);
                        }

                        // Allocations that are finished-cancelled, or whose production is already
                        // past acceptance, are skipped.
                        foreach (var prz in pozycja.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany))
                        {
                            if (prz.Produkcja == null || prz.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji)
                            {
                                // Same unit conversion as above, applied to the allocated
                                // quantity.
                                decimal dd = (prz.Ilosc / buffor2.GetTowarGT(pozycja.IdTw_Sub).PrzelicznikJm * sklad.Ilosc) * buffor2.GetTowarGT(sklad.SkladnikKompletu_Id).PrzelicznikJm;
                                decimal di = 0;

                                // Material already handed over is deducted only when preparation
                                // is required, judged by the norm or, when there is no norm, by
                                // the manually set preparation kind.
                                if (pozycja.NormaProdukcji != null && (pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                                                                     pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                                                                     pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                                                                     pozycja.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) ||
                                                                     (pozycja.NormaProdukcji == null && (pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga || 
                                                                                                       pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                                                                                                       pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                                                                                                       pozycja.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM))
                                                                                                       )
                                {
                                    // Counts twId issued for production or moved between
                                    // warehouses for this allocation, less the WydaniePWZTypu5
                                    // movements.
                                    di += prz.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.przesuniecieMiedzyMagazynami).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == twId).Sum(p => p.Ilosc);
                                    di -= prz.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.WydaniePWZTypu5).SelectMany(p => p.PozycjeRuchuMagazynowego).Where(p => p.Id_tw == twId).Sum(p => p.Ilosc);
                                }

                                // Adds the net need dd - di, clamped at zero; for example, dd 15
                                // and di 20 adds nothing.
                                if (stanMagazynowyPP.Count(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == pozycja.Hala.MagazynWejscia_Id) == 0) stanMagazynowyPP.Add(new Tuple2<int, string, int, decimal, decimal>(twId, kod, pozycja.Hala.MagazynWejscia_Id, 0, Math.Max(0, dd - di)));
                                else stanMagazynowyPP.Single(s => s.Item1 == twId && s.Item2 == kod && s.Item3 == pozycja.Hala.MagazynWejscia_Id).Item5 += Math.Max(0, dd - di);
                            }
                        }
                    }
                }
            }
        }


        void RozbitaLista()
        {
            Type formType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
            try
            {
                // Closes any wait form already shown before opening a new one; exceptions from the
                // splash manager are swallowed so the analysis still runs without it.
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch
                {
                }

                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, formType, false, false);
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Trwa analiza zamówień");
            }
            catch
            {
            }
            
            // Resets the tree, the demand dictionary, both stock lists and the buffor2 caches, so
            // every run rebuilds from scratch.
            f_rozbite.Nodes.Clear();

            zapotrzebowanie = new Dictionary<int, decimal>();
            stanyMagazynowe.Clear();
            stanMagazynowyPP.Clear();
            
            buffor2.WyczyscBufory(false, false);

            // Only positions with a positive DecimalTag get a root node.
            foreach (var pozycja in wybranePozycje.Where(p => p.DecimalTag > 0))
            {
                Hala hala = null;
                // When Tag2 is set it holds a Stanowisko, whose hall narrows the warehouse list to
                // the hall's output warehouse.
                if (pozycja.Tag2 != null) hala = ((Stanowisko)pozycja.Tag2).Hala;

                var mg = magWyrobow.ToArray();
                if (hala != null) mg = mg.Where(m => m.Id == hala.MagazynWyjscia_Id).ToArray();

                // Root node columns include DecimalTag twice, the base unit when the converter is
                // 1 and the converted unit otherwise, the joined warehouse symbols, DecimalTag2
                // left empty when BoolTag is set, StanMin and the quantity clamped at zero.
                var nn = f_rozbite.Nodes.Add(pozycja.Towar.Symbol, pozycja.Towar.Nazwa, pozycja.Opis, pozycja.NumerSeryjny, pozycja.DecimalTag, pozycja.DecimalTag,
                                             pozycja.Towar.PrzelicznikJm == 1 ? pozycja.Towar.Jm : pozycja.Towar.JmPrzelicznika, pozycja.Towar.Rodzaj.ToString(), 
                                             string.Join(", ", mg.Select(m => m.Symbol).ToArray()), 
                                             pozycja.BoolTag ? (decimal?)null : pozycja.DecimalTag2, pozycja.Towar.StanMin, 
                                             !f_rozbijPozycje.Checked ? Math.Max(0, pozycja.Ilosc) : Math.Max(0, pozycja.Ilosc));


                // The node's Tag is the Towar, so the position's tags are copied onto it; Tag3
                // refers back to the position only when its Id is positive.
                nn.Tag = pozycja.Towar;
                pozycja.Towar.Tag = pozycja.Tag;
                pozycja.Towar.Tag2 = pozycja.Tag2;
                pozycja.Towar.Tag3 = pozycja.Id <= 0 ? null : pozycja;

                // Kompletowanie
                decimal ilosc = !f_rozbijPozycje.Checked ? Math.Max(0, pozycja.Ilosc) : Math.Max(0, pozycja.Ilosc);
                // The norm passed to Skladniki comes from Towar.Tag, which must be copied from the
                // position first; components are inserted only for a positive quantity.
                if (pozycja.Ilosc > 0)
                    foreach (var sklad in adBazaProdukcja.BazaSubiektExt.Skladniki(pozycja.Towar, (adBazaProdukcja.Encje.NormaProdukcji)pozycja.Towar.Tag, buffor))
                    {
                        WstawKomplet(nn, sklad, ilosc, pozycja.NumerSeryjny, pozycja.Opis, hala);
                    }
                  
                if (ilosc > 0) nn.Expanded = true;
            }

            try
            {
                // Closes the wait form once the tree is built, ignoring any exception.
                try { if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(); }
                catch { }
            }
            catch { }

            // The demand and available-stock columns are shown and filled only when the supply
            // setting asks for them.
            if (Ustawienia.Handler.ParametryZaopatrzenie.KreatorZapotrzebowanie)
            {
                treeListColumn22.Visible = true;
                treeListColumn23.Visible = true;
                UstawZapotrzebowanie(f_rozbite.Nodes.Cast<TreeListNode>().ToArray());
            }
            else
            {
                treeListColumn22.Visible = false;
                treeListColumn23.Visible = false;
            }
        }

        /// <summary>
        /// Visits every node depth-first, filling the demand and stock columns for each product
        /// found in zapotrzebowanie.
        /// </summary>
        void UstawZapotrzebowanie(TreeListNode[] wezly)
        {
            foreach (var t in wezly)
            {
                // Only nodes tagged with a good that is not a service are filled.
                if (t.Tag != null && t.Tag is ITowarERP && ((ITowarERP)t.Tag).Rodzaj != RodzajTowaruERP.Usluga)
                {
                    var tw = (ITowarERP)t.Tag;

                    if (zapotrzebowanie.ContainsKey(tw.Id))
                    {
                        t[treeListColumn22.AbsoluteIndex] = zapotrzebowanie[tw.Id];
                        // Available stock is the sum of Stan minus StanRezerwacji over the
                        // raw-material warehouses in magSurowcow.
                        t[treeListColumn23.AbsoluteIndex] = tw.StanyMagazynowe.Where(s => magSurowcow.Any(m => m.Id == s.Magazyn_Id)).Sum(x => x.Stan - x.StanRezerwacji);
                    }

                }
                // Child nodes are processed whatever the parent held, so components below services
                // or unmatched nodes are still filled.
                var nn = t.Nodes.Cast<TreeListNode>().ToArray();
                UstawZapotrzebowanie(nn);
            }
        }
    }
}
