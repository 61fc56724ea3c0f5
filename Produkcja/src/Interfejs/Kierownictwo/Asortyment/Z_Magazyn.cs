/*
 * Shows warehouse stock as a two-level tree and lets the user act on individual stock entries.
 * adFiltrPanelAdv1_ZaladujListe fills the top level with one row per product that passes the
 * filter panel. f_tree_BeforeExpand fills a product's children on first expansion: storage
 * locations for bulk products, or individual WMS entries for all others. The preview, print, move
 * and liquidate actions work on the first selected WMS child row, and activation works by scanning
 * a label. Magazyn_Przygotuj must run before any load, because it creates the buffor cache that
 * every loader uses. The warehouse choice in Filtr5 is read again by loading, expanding and
 * activation, so all of them follow its current state.
 */
using adKontrolki;
using adKontrolki.GridScheme;
using adKontrolki.Okna;
using adWspolne;
using DevExpress.Utils.Menu;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList.Nodes;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using Produkcja.IndywidualneRozwiazania;
using Produkcja.IndywidualneRozwiazania.Cyvavo;
using Produkcja.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using tordeTo.Encje;

using adBazaProdukcja;
using adBazaProdukcja.Encje;
using zenmeLor;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System.Data;
using DevExpress.XtraEditors;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    public partial class Z_Magazyn : UserControl
    {
        /// <summary>
        /// Only builds the designer controls; buffor stays null until Magazyn_Przygotuj runs, so
        /// that method has to be called before the list is loaded or refreshed.
        /// </summary>
        public Z_Magazyn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared object cache created in Magazyn_Przygotuj, cleared at the start of every full
        /// reload, filled during expansion with production results, labels, pallets and stickers,
        /// and passed to the WMS and location loaders.
        /// </summary>
        adBazaProdukcja.Encje._Buffor buffor;
        ITowarParametrERP tp;


        /// <summary>
        /// Creates a fresh buffor on every call, but builds the drop-down menu of f_podglad only
        /// once, so calling this again does not add duplicate items. The four items route to the
        /// print, move, liquidate and activate handlers further down.
        /// </summary>
        public void Magazyn_Przygotuj(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            buffor = new adBazaProdukcja.Encje._Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            // A non-null DropDownControl means the menu was already attached by an earlier call.
            if (f_podglad.DropDownControl == null)
            {
                DXPopupMenu m = new DXPopupMenu();
                m.Items.Add(new DXMenuItem("&Drukuj etykietę", f_drukujEtykiete_Click, Resources.print20));
                m.Items.Add(new DXMenuItem("&Przenieś etykietę", f_przeniesEtykiete_Click, Resources.wh2));
                m.Items.Add(new DXMenuItem("&Zlikwiduj etykietę", f_zlikwidujEtykiete_Click, Resources.delete)); 
                m.Items.Add(new DXMenuItem("&Aktywuj etykietę", f_aktywujEtykiete_Click, Resources.Add24));
                f_podglad.DropDownControl = m;
            }
        }

        /// <summary>
        /// Keyboard shortcuts for the tree: F5 runs a full reload, Ctrl+E expands all nodes, Ctrl+G
        /// collapses them, and Delete runs the same liquidation as the menu item.
        /// </summary>
        private void adXtraTreeList1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                adFiltrPanelAdv1_ZaladujListe(sender, e);
                e.Handled = true;
            }
            // Any key pressed with Control as the only modifier is marked handled, not only E and
            // G.
            if (e.Modifiers == Keys.Control)
            {
                if (e.KeyCode == Keys.E) f_tree.ExpandAll();
                if (e.KeyCode == Keys.G) f_tree.CollapseAll();
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Delete)
            {
                // The liquidation handler does not read its arguments, so nulls are enough here.
                f_zlikwidujEtykiete_Click(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Full reload of the top level. On the first call it fills the filter options, then it
        /// shows a wait form, resolves the filters into arguments for the ERP product query, and
        /// builds one row per returned product. The same method also serves as the filter panel's
        /// load event and is called again after an activation or a move.
        /// </summary>
        public void adFiltrPanelAdv1_ZaladujListe(object sender, EventArgs e)
        {
            // Drops cached objects from the previous load so that expanded rows show fresh data.
            buffor.WyczyscBufory(false, false);
            string bledy;

            // Options are added only once; the flag is set at the end of this block, so later
            // reloads keep the user's current selections instead of adding the options a second
            // time.
            if (!adFiltrPanelAdv1.FiltryWczytane)
            {
                adFiltrPanelAdv1.Filtr1.NapisDefault = "(dowolny)"; adFiltrPanelAdv1.Filtr1.WartoscDefault = RodzajTowaruERP.Dowolny;
                adFiltrPanelAdv1.Filtr1.DodajOpcje(new FiltrOpcja("towar lub komplet", RodzajTowaruERP.TowarLUBKomplet, false), false, false);
                adFiltrPanelAdv1.Filtr1.DodajOpcje(new FiltrOpcja("towar", RodzajTowaruERP.Towar, false), false, false);
                adFiltrPanelAdv1.Filtr1.DodajOpcje(new FiltrOpcja("usługa", RodzajTowaruERP.Usluga, false), false, false);
                adFiltrPanelAdv1.Filtr1.DodajOpcje(new FiltrOpcja("opakowanie", RodzajTowaruERP.Opakowanie, false), false, false);
                adFiltrPanelAdv1.Filtr1.DodajOpcje(new FiltrOpcja("komplet", RodzajTowaruERP.Komplet, false), false, false);
                adFiltrPanelAdv1.Filtr1.DodajOpcje(new FiltrOpcja("surowiec", RodzajTowaruERP.Surowiec, false), false, false);
                adFiltrPanelAdv1.Filtr1.DodajOpcje(new FiltrOpcja("komplet najwyższego poziomu", RodzajTowaruERP.KompletNajwyzszegoPoziomu, false), false, false);
                adFiltrPanelAdv1.Filtr1.DodajOpcje(new FiltrOpcja("komplet najniższego poziomu", RodzajTowaruERP.KompletNajnizszegoPoziomu, false), false, false);

                // Preselects "top-level kit" as the starting product kind and records that choice
                // as the panel's default option.
                adFiltrPanelAdv1.Filtr1.UstawWartoscEquals(RodzajTowaruERP.KompletNajwyzszegoPoziomu, true);
                adFiltrPanelAdv1.Filtr1.OpcjaDomyslna = adFiltrPanelAdv1.Filtr1.WybranaOpcja;


                adFiltrPanelAdv1.ZaladujFiltrGrupTowarow(adFiltrPanelAdv1.Filtr2, -1); 
                // The bulk characteristic id is passed here as well; the same id later decides row
                // colour and how a product's children are loaded.
                adFiltrPanelAdv1.ZaladujFiltrCechTowarow(adFiltrPanelAdv1.Filtr3, null, new int[] { Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId });

                adFiltrPanelAdv1.Filtr4.NapisDefault = "(dowolnie)";
                adFiltrPanelAdv1.Filtr4.WartoscDefault = DowolnieTak.Dowolnie;
                adFiltrPanelAdv1.Filtr4.DodajOpcje(new FiltrOpcja("produkowane conajmniej raz", DowolnieTak.Tak, false), false, false);
                adFiltrPanelAdv1.Filtr4.DodajOpcje(new FiltrOpcja("produkowane więcej niż raz", DowolnieTak.TakTak, false), false, false);
                adFiltrPanelAdv1.Filtr4.DodajOpcje(new FiltrOpcja("okołoprodukcyjne", DowolnieTak.OkoloProdukcyjne, false), false, false);
                adFiltrPanelAdv1.Filtr4.DodajOpcje(new FiltrOpcja("lokalizowalne", DowolnieTak.TylkoWMSowe, false), false, false);
                adFiltrPanelAdv1.Filtr4.DodajOpcje(new FiltrOpcja("lokalizowalne aktywne", DowolnieTak.TylkoWMSoweZeStanem, false), false, false);
                // The filter starts on products that can be given a location (TylkoWMSowe) rather
                // than on "any".
                adFiltrPanelAdv1.Filtr4.UstawWartoscEquals(DowolnieTak.TylkoWMSowe, true);
                adFiltrPanelAdv1.Filtr4.OpcjaDomyslna = adFiltrPanelAdv1.Filtr4.WybranaOpcja;

                IMagazynERP[] magazyny; 
                // If the warehouse list cannot be read, Filtr5 gets no options, yet FiltryWczytane
                // is still set below, so the options are not retried on a later reload.
                if (Program.BazaMagazyn.Magazyny.PobierzMagazyny(out magazyny, out bledy))
                {
                    adFiltrPanelAdv1.Filtr5.NapisDefault = "(suma)";
                    adFiltrPanelAdv1.Filtr5.WartoscDefault = null;
                    // Each option's value is the warehouse Id, and the options are sorted by
                    // warehouse symbol.
                    foreach (var paletaTyp in magazyny.OrderBy(m => m.Symbol))
                    {
                        FiltrOpcja op = new FiltrOpcja(paletaTyp.ToString(), paletaTyp.Id, false);
                        adFiltrPanelAdv1.Filtr5.DodajOpcje(op, false, false);
                    }
                    // A null value stands for the "(suma)" option, meaning no warehouse
                    // restriction.
                    adFiltrPanelAdv1.Filtr5.UstawWartoscEquals(null, true);
                    adFiltrPanelAdv1.Filtr5.OpcjaDomyslna = null;
                }

                adFiltrPanelAdv1.FiltryWczytane = true;
            }
            try
            {
                // Closes any wait form that is still open before a new one is shown. Failures are
                // swallowed so that a splash problem never stops the load.
                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm(); 
            }
            catch { }
            try
            {
                Type t = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                SplashScreenManager.ShowForm(this, t, false, false);
                SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                SplashScreenManager.Default.SetWaitFormCaption("Wczytywanie");
            }
            catch { }
            f_tree.SuspendLayout();

               

            int[] idsAktywnychZlecen = null;
            Dictionary<int, decimal> dic = null;
            int[] magIds = null;
            // magIds stays null when no warehouse is chosen or when the chosen option is "(suma)".
            // Otherwise it holds the Ids of every selected option; for example, picking the
            // warehouses with Ids 3 and 7 gives {3, 7}. Null means no warehouse restriction in
            // every loader below.
            if (adFiltrPanelAdv1.Filtr5.WybraneOpcje != null && adFiltrPanelAdv1.Filtr5.WybranaOpcja != null && adFiltrPanelAdv1.Filtr5.WybranaOpcja.Wartosc != null) magIds = adFiltrPanelAdv1.Filtr5.WybraneOpcje.Select(x=>(int)x.Wartosc).ToArray();

            // Each Filtr4 choice maps to a list of product ids taken from the production database.
            // When a lookup returns false, the list is reset to null, which the product query
            // treats as no id restriction.
            if ((DowolnieTak)adFiltrPanelAdv1.Filtr4.WybranaOpcja.Wartosc == DowolnieTak.Tak) { if (!Program.BazaProdukcji.IdTowarowJuzProdukowanych(out idsAktywnychZlecen, false)) idsAktywnychZlecen = null; }
            if ((DowolnieTak)adFiltrPanelAdv1.Filtr4.WybranaOpcja.Wartosc == DowolnieTak.TakTak) { if (!Program.BazaProdukcji.IdTowarowJuzProdukowanych(out idsAktywnychZlecen, true)) idsAktywnychZlecen = null; }
            if ((DowolnieTak)adFiltrPanelAdv1.Filtr4.WybranaOpcja.Wartosc == DowolnieTak.OkoloProdukcyjne || (DowolnieTak)adFiltrPanelAdv1.Filtr4.WybranaOpcja.Wartosc == DowolnieTak.OkoloProdukcyjneAktywne)
            {
                // The result of this lookup is not checked, so whatever the out parameter holds is
                // used as the list.
                Program.BazaProdukcji.WszystkieIdTowarowOkoloProdukcyjnych(out idsAktywnychZlecen, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo);  
            }
            if ((DowolnieTak)adFiltrPanelAdv1.Filtr4.WybranaOpcja.Wartosc == DowolnieTak.TylkoWMSowe)
            {
                if (!Program.BazaProdukcji.IdTowarowWMS(out idsAktywnychZlecen)) idsAktywnychZlecen = null;
            }
            if ((DowolnieTak)adFiltrPanelAdv1.Filtr4.WybranaOpcja.Wartosc == DowolnieTak.TylkoWMSoweZeStanem)
            {
                // The "active" variant also narrows by warehouse through magIds.
                if (!Program.BazaProdukcji.IdTowarowWMStylkoZeStanem(out idsAktywnychZlecen, magIds)) idsAktywnychZlecen = null;
                
            }
            // The product query runs first, and the WMS totals load (which fills dic with
            // remaining quantities per product id) runs only if the product query succeeds. If
            // either one fails, the tree is not cleared and keeps the rows from the previous load.
            // The id list is passed only when Filtr4 is not "any".
            if (Program.BazaMagazyn.Towary.PobierzTowaryZeStanami(out ITowarERP[] towary, out bledy,
                (adFiltrPanelAdv1.Filtr4.WybranaOpcja != null &&((DowolnieTak)adFiltrPanelAdv1.Filtr4.WybranaOpcja.Wartosc != DowolnieTak.Dowolnie)) ? idsAktywnychZlecen : null,
                (RodzajTowaruERP)adFiltrPanelAdv1.Filtr1.WybranaOpcja.Wartosc,
                adFiltrPanelAdv1.Filtr2.WybranaOpcja != null ? (IGrupaTowaruERP)adFiltrPanelAdv1.Filtr2.WybranaOpcja.Wartosc : null,
                adFiltrPanelAdv1.Filtr3.WybranaOpcja != null ? (ICechaTowaruERP)adFiltrPanelAdv1.Filtr3.WybranaOpcja.Wartosc : null,
                null) && WMS.Wczytaj_WszystkieAktywneStanyMagazynowe(out dic, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, magIds, buffor))
            {

                f_tree.Nodes.Clear();
                foreach (ITowarERP towar in towary)
                {
                    decimal? stan = null;
                    decimal stanTmp;
                    // A product with no active WMS entries gets null rather than 0, so its WMS
                    // cell stays blank.
                    if (dic.TryGetValue(towar.Id, out stanTmp)) stan = stanTmp;

                    // Values follow the designer's column order. The ERP stock column sums only
                    // the warehouses in magIds, or all warehouses when magIds is null; for
                    // example, stocks of 5 in warehouse 3 and 2 in warehouse 4 give 5 when magIds
                    // is {3} and 7 when it is null. The unit is the base unit when the conversion
                    // factor is 1, otherwise the converted unit.
                    TreeListNode node = f_tree.Nodes.Add(new object[] { towar.Rodzaj.ToString(), towar.PodstKodKresk, towar.Symbol, towar.Nazwa, towar.GrupaTowaru?.Nazwa ?? "(brak)", towar.StanyMagazynowe.Where(x=>magIds==null || magIds.Contains(x.Magazyn_Id)).Sum(x => x.Stan), stan, towar.PrzelicznikJm == 1 ? towar.Jm : towar.JmPrzelicznika, null });
                    node.Tag = towar;
                    // Forces an expand button without loading children; they are created on demand
                    // in f_tree_BeforeExpand.
                    node.HasChildren = true; 
                }
            }
            // Counter shows the selected node count against the top-level node count.
            adFiltrPanelAdv1.UstawLicznik(f_tree.Selection.Count, f_tree.Nodes.Count);
            f_tree.ResumeLayout();
            try
            {
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            }
            catch { }
        }

        /// <summary>
        /// Lazily builds the children of a product row. The node's Tag is cast to ITowarERP, so
        /// this expects a top-level row. The finally block resumes layout and closes the wait form
        /// even when loading throws.
        /// </summary>
        private void f_tree_BeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
        {
            try
            {
                TreeListNode nodeParent = e.Node;
                ITowarERP towar = (ITowarERP)nodeParent.Tag;
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }
                try
                {
                    Type t = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                    SplashScreenManager.ShowForm(this, t, false, false);
                    SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                    // The wait form caption names the product being expanded.
                    SplashScreenManager.Default.SetWaitFormCaption("Towar: " + towar.Symbol);
                }
                catch { }
                f_tree.SuspendLayout();

                int[] magIds = null;
                // Reads the warehouse filter again, so children follow the current Filtr5
                // selection, which may differ from the one used when the top level was loaded.
                if (adFiltrPanelAdv1.Filtr5.WybraneOpcje != null && adFiltrPanelAdv1.Filtr5.WybranaOpcja != null && adFiltrPanelAdv1.Filtr5.WybranaOpcja.Wartosc != null) magIds = adFiltrPanelAdv1.Filtr5.WybraneOpcje.Select(x => (int)x.Wartosc).ToArray();

                // Children are loaded only when the node has none. Collapsing and expanding again
                // reuses them, and only a full reload, which clears the tree, brings fresh data.
                if (nodeParent.Nodes.Count == 0)
                {
                    // Products with the bulk characteristic are listed by location rather than by
                    // label.
                    if (towar.Cechy.Any(x=>x.CechaTowaru_Id== Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId))
                    {
                        LokalizacjaWMSElement[] loc = null;
                        LokalizacjaWMSElement.Wczytaj_WgTwRodzaj(out loc, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, towar.Id, RodzajElementuLokalizacjiWMS.Masowy, null);
                        // A location is kept when any of its three warehouse ids is among the
                        // selected ones, or when no warehouse is selected.
                        foreach (LokalizacjaWMSElement lok in loc.Where(x=> magIds == null || magIds.Contains(x.LokalizacjaWMS.Magazyn1_Id) || magIds.Contains(x.LokalizacjaWMS.Magazyn2_Id) || magIds.Contains(x.LokalizacjaWMS.Magazyn3_Id)))
                        {
                            EAN13Etykiety kodlok = new EAN13Etykiety(lok.LokalizacjaWMS);
                            // Location rows leave both quantity columns and the origin column
                            // empty.
                            TreeListNode node = nodeParent.Nodes.Add(new object[] { lok.LokalizacjaWMS.Rodzaj, kodlok.Kod, lok.LokalizacjaWMS.Symbol, lok.LokalizacjaWMS.Nazwa, lok.LokalizacjaWMS.Hala.Symbol, null, null, towar.PrzelicznikJm == 1 ? towar.Jm : towar.JmPrzelicznika, null });
                            node.Tag = lok;
                            node.HasChildren = false;
                        }

                    }
                    else
                    {
                        WMS[] dane = null;
                        // Loads the product's active WMS entries limited to the selected
                        // warehouses, using the shared buffor.
                        WMS.Wczytaj_WszystkieAktywneTwMag(out dane, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, towar.Id, magIds, buffor);
                        // The ids of the referenced objects are grouped by object kind and loaded
                        // into buffor in four batches before the rows are built.
                        buffor.ZaladujProdukcje(dane.Where(x => x.WMS_RodzajObiektu == RodzajObiektuWMS.WynikProdukcji).Select(x => x.WMS_IdObiektu).ToArray());
                        buffor.ZaladujEtykiety(dane.Where(x => x.WMS_RodzajObiektu == RodzajObiektuWMS.EtykietaPozycji).Select(x => x.WMS_IdObiektu).ToArray());
                        buffor.ZaladujPalety(dane.Where(x => x.WMS_RodzajObiektu == RodzajObiektuWMS.Paleta).Select(x => x.WMS_IdObiektu).ToArray());
                        buffor.Zaladujnaklejki(dane.Where(x => x.WMS_RodzajObiektu == RodzajObiektuWMS.NaklejkaProsta).Select(x => x.WMS_IdObiektu).ToArray());
                        foreach (WMS wms in dane)
                        {
                            EAN13Etykiety kod = EAN13Etykiety.EAN13EtykietyWMS(wms);
                            // Each row uses the location's kind text, symbol, name and hall, or
                            // "-" when the entry has no location. The initial quantity goes in the
                            // stock column and the remaining quantity in the WMS column. The
                            // origin is followed by the status date in "dd.MM.yyyy HH:mm" form, or
                            // by "-" when there is no date.
                            TreeListNode node = nodeParent.Nodes.Add(new object[] { (wms.WMS_LokalizacjaWMS == null ? null : adBazaProdukcja.Encje.ExRodzajLokalizacjiWMS.GetNapis(wms.WMS_LokalizacjaWMS.Rodzaj)) ?? "-", kod.Kod, wms.WMS_LokalizacjaWMS?.Symbol ?? "-", wms.WMS_LokalizacjaWMS?.Nazwa ?? "-", wms.WMS_LokalizacjaWMS?.Hala.Symbol ?? "-", wms.WMS_IloscPoczatkowa, wms.WMS_IloscPozostala, towar.PrzelicznikJm == 1 ? towar.Jm : towar.JmPrzelicznika, wms.WMS_PochodzenieNazwa + " (" + (wms.WMS_DataStatusu?.ToString("dd.MM.yyyy HH:mm") ?? "-") + ")" });
                            // The Tag is what the double-click, preview, print, move and liquidate
                            // handlers test and cast.
                            node.Tag = wms;
                            node.HasChildren = false;
                        }
                    }
                }
            }
            finally
            {
                f_tree.ResumeLayout();
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }
            }
        }

        /// <summary>
        /// Keeps the filter panel counter in step with the current selection.
        /// </summary>
        private void f_tree_SelectionChanged(object sender, EventArgs e)
        {
            adFiltrPanelAdv1.UstawLicznik(f_tree.Selection.Count, f_tree.Nodes.Count);
        }

        /// <summary>
        /// Colours only product rows: light blue for products with the bulk characteristic and
        /// light grey for the rest. Child rows keep the default look.
        /// </summary>
        private void f_tree_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node.Tag != null && e.Node.Tag is ITowarERP)
            {
                ITowarERP towar = (ITowarERP)e.Node.Tag;
                if (towar.Cechy.Any(x => x.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId))
                {
                    e.Appearance.BackColor = Color.LightBlue;

                }
                else
                {
                    e.Appearance.BackColor = Color.LightGray;
                }

            }
        }

        /// <summary>
        /// Opens the source object of the first selected row, and only when that row holds a WMS
        /// entry. A production result opens its preview. A position label is loaded first to find
        /// the order it belongs to, and that order is opened. A pallet opens its own form. Other
        /// object kinds do nothing.
        /// </summary>
        private void f_tree_DoubleClick(object sender, EventArgs e)
        {
            if (f_tree.Selection.Count > 0)
            {
                TreeListNode node = f_tree.Selection[0];
                if (node != null && node.Tag != null && node.Tag is WMS)
                {
                    WMS wms = (WMS)node.Tag;
                    if (wms.WMS_RodzajObiektu == RodzajObiektuWMS.WynikProdukcji)
                    {
                        F_PodgladProdukcji.PopUp(wms.WMS_IdObiektu);
                    }
                    if (wms.WMS_RodzajObiektu == RodzajObiektuWMS.EtykietaPozycji)
                    {
                        EtykietaPozycjiZlecenia et;
                        EtykietaPozycjiZlecenia.Wczytaj(out et, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, wms.WMS_IdObiektu, false);
                        F_Zlecenie.PopUp(et.PozycjaZlecenia.Zlecenie_Id);
                    }
                    if (wms.WMS_RodzajObiektu == RodzajObiektuWMS.Paleta)
                    {
                        F_Paleta.PopUp(wms.WMS_IdObiektu);
                    }
                }
            }

        }

        /// <summary>
        /// Same dispatch as the double-click, run from the main part of the preview button; the
        /// arrow part shows the drop-down menu.
        /// </summary>
        private void f_podglad_Click(object sender, EventArgs e)
        {
            if (f_tree.Selection.Count > 0)
            {
                TreeListNode node = f_tree.Selection[0];
                if (node != null && node.Tag != null && node.Tag is WMS)
                {
                    WMS wms = (WMS)node.Tag;
                    if (wms.WMS_RodzajObiektu == RodzajObiektuWMS.WynikProdukcji)
                    {
                        F_PodgladProdukcji.PopUp(wms.WMS_IdObiektu);
                    }
                    if (wms.WMS_RodzajObiektu == RodzajObiektuWMS.EtykietaPozycji)
                    {
                        EtykietaPozycjiZlecenia et;
                        EtykietaPozycjiZlecenia.Wczytaj(out et, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, wms.WMS_IdObiektu, false);
                        F_Zlecenie.PopUp(et.PozycjaZlecenia.Zlecenie_Id);
                    }
                    if (wms.WMS_RodzajObiektu == RodzajObiektuWMS.Paleta)
                    {
                        F_Paleta.PopUp(wms.WMS_IdObiektu);
                    }
                }
            }

        }

        /// <summary>
        /// Liquidates the selected WMS entry after the user confirms, recording the current user's
        /// id.
        /// </summary>
        private void f_zlikwidujEtykiete_Click(object sender, EventArgs e)
        {
            if (f_tree.Selection.Count > 0)
            {
                TreeListNode node = f_tree.Selection[0];
                if (node != null && node.Tag != null && node.Tag is WMS)
                {
                    WMS wms = (WMS)node.Tag;
                    if (MessageBox.Show("Zlikwidować wybraną etykietę?", "Likwidacja etykiety", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string bledy = null;
                        if (Program.BazaProdukcji.WMSUsunEtykiete(ref bledy, wms, Ustawienia.Handler.WybranyUżytkownik.Id))
                        {
                            MessageBox.Show("Etykieta została zlikwidowana", "Likwidacja etykiety", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // On success the row is removed in place without a reload, so the
                            // parent product's totals keep their loaded values until the next
                            // refresh. WMS rows are always children, so ParentNode is set.
                            node.ParentNode.Nodes.Remove(node);
                        }
                        else
                        {
                            MessageBox.Show("Błąd likwidacji etykiety:" + bledy , "Błąd likwidacji etykiety", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Activates a label by scanning it, without needing a selected row. The candidate
        /// locations come from the selected warehouses, or from all warehouses when none is
        /// selected. At least one active Jocker location must exist, because the label is placed in
        /// the first such location found.
        /// </summary>
        private void f_aktywujEtykiete_Click(object sender, EventArgs e)
        {
            int[] magIds = null;
            if (adFiltrPanelAdv1.Filtr5.WybraneOpcje != null && adFiltrPanelAdv1.Filtr5.WybranaOpcja != null && adFiltrPanelAdv1.Filtr5.WybranaOpcja.Wartosc != null) magIds = adFiltrPanelAdv1.Filtr5.WybraneOpcje.Select(x => (int)x.Wartosc).ToArray();

            LokalizacjaWMS[] lokacje = null;
            if (magIds == null) LokalizacjaWMS.Wczytaj_Wszystkie(out lokacje, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            else LokalizacjaWMS.Wczytaj_WgMagazyny(out lokacje, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, magIds);


            if (lokacje.Any(x=>x.Rodzaj == RodzajLokalizacjiWMS.Jocker && x.Status == StatusLokalizacjiWMS.Aktywna))
            {
                using (adInputTextBox input = new adInputTextBox())
                {
                    if (input.ShowDialog("Aktywacja etykiety", "Zeskanuj etykietę") == DialogResult.OK)
                    {
                        // The scanned text is trimmed before use. The bulk characteristic id and
                        // the current user's id are also passed.
                        if (Program.BazaProdukcji.WMSAktywujEtykiete(out string bledy, input.ResultValue.Trim(), null, lokacje.First(x => x.Rodzaj == RodzajLokalizacjiWMS.Jocker && x.Status == StatusLokalizacjiWMS.Aktywna).Id, Ustawienia.Handler.WybranyUżytkownik.Id, Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId))
                        {
                            MessageBox.Show("Etykieta została aktywowana", "Aktywacja etykiety", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // A full reload follows so that the new entry appears under its
                            // product.
                            adFiltrPanelAdv1_ZaladujListe(null, null);
                        }
                        else
                        {
                            MessageBox.Show("Błąd aktywacji etykiety: " + bledy, "Błąd aktywacji etykiety", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            } 
            else
            {
                MessageBox.Show("Na danym magazynie/ach nie ma aktywnej lokalizacji ogólnej.", "Błąd aktywacji etykiety", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        
        /// <summary>
        /// Moves the selected WMS entry in two steps: first the user picks a hall, then an active
        /// PodElementy or Jocker location in that hall. After a successful move the whole list is
        /// reloaded.
        /// </summary>
        private void f_przeniesEtykiete_Click(object sender, EventArgs e)
        {
            if (f_tree.Selection.Count > 0)
            {
                TreeListNode node = f_tree.Selection[0];
                if (node != null && node.Tag != null && node.Tag is WMS)
                {
                    WMS wms = (WMS)node.Tag;
                    LokalizacjaWMS[] lokacje = null;
                    LokalizacjaWMS.Wczytaj_WgRodzajStatus(out lokacje, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, RodzajLokalizacjiWMS.PodElementy, RodzajLokalizacjiWMS.Jocker, StatusLokalizacjiWMS.Aktywna, buffor);
                    using (adInputListBox<Hala> odp = new adInputListBox<Hala>())
                    {
                        // The hall list starts with the entry's current hall, adds the halls of
                        // all candidate locations except that one, drops nulls, removes duplicates
                        // by Id and sorts by text. The current hall is preselected. For example, a
                        // current hall with Id 2 and candidate locations in halls 2, 2 and 5 give
                        // a list of hall 2 and hall 5. When the entry has no location, the null is
                        // dropped and the comparison with 0 keeps every hall.
                        if (odp.ShowDialog("Przenieś etykietę", "Wybierz Halę docelową:", new[] { wms.WMS_LokalizacjaWMS?.Hala }.Union(lokacje.Select(x => x.Hala).Where(x => x.Id != (wms.WMS_LokalizacjaWMS?.Hala_Id ?? 0))).Where(x => x != null).DistinctBy(x => x.Id).OrderBy(x => x.ToString()).ToArray(), "", wms.WMS_LokalizacjaWMS?.Hala) == DialogResult.OK)
                        {
                            using (adInputListBox<LokalizacjaWMS> lok = new adInputListBox<LokalizacjaWMS>())
                            {
                                // Only locations in the chosen hall are offered.
                                if (lok.ShowDialog("Przenieś etykietę", "Wybierz Lokalizację docelową:", lokacje.Where(x => x.Hala_Id == odp.ResultValue.Id).ToArray(), "(wybierz)") == DialogResult.OK)
                                {
                                    string bledy = null;
                                    if (Program.BazaProdukcji.WMSPrzeniesElement(out bledy, wms, lok.ResultValue.Id, Ustawienia.Handler.WybranyUżytkownik.Id, false))
                                    {
                                        MessageBox.Show("Etykieta została przeniesiona", "Przenoszenie etykiety", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        adFiltrPanelAdv1_ZaladujListe(null, null);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Błąd przenoszenia etykiety:" + bledy , "Błąd przenoszenia etykiety", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints the first selected WMS row, choosing the print path by object kind. Rows of any
        /// other kind, and product or location rows, are ignored.
        /// </summary>
        private void f_drukujEtykiete_Click(object sender, EventArgs e)
        {
            if (f_tree.Selection.Count > 0)
            {
                TreeListNode node = f_tree.Selection[0];
                if (node != null && node.Tag != null && node.Tag is WMS)
                {
                    WMS wms = (WMS)node.Tag;
                    if (wms.WMS_RodzajObiektu == RodzajObiektuWMS.WynikProdukcji)
                    {
                        // A production result is printed using the entry's initial quantity.
                        F_PodgladProdukcji.WydrukujWP(wms.WMS_WynikProdukcji, wms.WMS_IloscPoczatkowa);
                    }
                    if (wms.WMS_RodzajObiektu == RodzajObiektuWMS.EtykietaPozycji)
                    {
                        // In print-test mode the position label is printed right away, together
                        // with the contractor characteristics and a flag telling whether its
                        // product has the single-piece characteristic. The results of both calls
                        // are not checked.
                        if (Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow)
                        {
                            Program.BazaMagazyn.CechyKontrahenta.PobierzCechyKontrahentow(out ICechaKontrahentaERP[] cechy, out string bledy1);
                            RI_Zawieszki.DrukujEtykiete(wms.WMS_EtykietaPozycji, cechy, null, Program.BazaProdukcji, wms.WMS_EtykietaPozycji.Ilosc, wms.WMS_EtykietaPozycji.TowarGT.Cechy.Any(c=> c.CechaTowaru_Id == RI_ZP.Cyvavo_CechaPojedyncze), true);
                        }
                        else
                        {
                            // Outside test mode nothing is printed here. The label is flagged as
                            // redirected to a chosen workstation, stamped with server time, given
                            // its full quantity as the print quantity (and 0 as the second
                            // quantity), and only those fields are saved.
                            if (StacjaRobocza.Wczytaj_Wszystkie(out StacjaRobocza[] stacje, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                            {
                                using (adInputListBox<StacjaRobocza> wybor = new adInputListBox<StacjaRobocza>())
                                {
                                    if (wybor.ShowDialog("Wybierz Stację drukowania", "Stacja drukowania", stacje, "(wybierz)") == DialogResult.OK && wybor.ResultValue != null)
                                    {
                                        wms.WMS_EtykietaPozycji.FlagaDrukowania = FlagaDrukowaniaEtykiety.PrzekierowanaDoDruku;
                                        wms.WMS_EtykietaPozycji.DataWydruku = Program.BazaProdukcji.CzasSerwera();
                                        wms.WMS_EtykietaPozycji.StacjaRoboczaWydruku = wybor.ResultValue;
                                        wms.WMS_EtykietaPozycji.IloscNaWydruku = wms.WMS_EtykietaPozycji.Ilosc;
                                        wms.WMS_EtykietaPozycji.IloscNaWydruku2 = 0;
                                        
                                        if (wms.WMS_EtykietaPozycji.ZapiszTylkoFlagaDrukowaniaIStacjaIlosc() ) MessageBox.Show("Przekierowano wydruk zawieszki", "Wydruk przekierowany", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        else MessageBox.Show("Błąd przekierowania", "Błąd przekierowania", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    }
                                }
                            }
                        }
                    }

                    if (wms.WMS_RodzajObiektu == RodzajObiektuWMS.NaklejkaProsta)
                    {
                        // A custom solution gets the first chance to print a simple sticker. The
                        // built-in printing below runs only when that call returns false or
                        // reports the print as not handled.
                        if (Rozwiazania.DrukowanieEtykietyTowaru(wms.WMS_NaklejkaProsta, out bool handled) && handled) { }
                        else
                        {
                            if (Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow)
                            {
                                using (adKontrolki.Okna.adInputListBox<string> w = new adKontrolki.Okna.adInputListBox<string>())
                                {
                                    if (Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow || w.ShowDialog("Drukowanie etykiety towaru", "Wybierz drukarkę", Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).ToArray(), "(wybierz)", Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).Count() == 0 ? null : Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).First()) == DialogResult.OK && w.ResultValue.Length > 0)
                                    {
                                        if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykieteNaklejki(out string bledy, wms.WMS_NaklejkaProsta, (int)wms.WMS_NaklejkaProsta.Ilosc, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP, w.ResultValue, Program.BazaProdukcji))
                                            MessageBox.Show("Przesłano do drukarki", "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        else MessageBox.Show("Wystąpił błąd podczas drukowania. Error: " + bledy, "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    }
                                }
                            }
                            else
                            {
                                // The printer list holds label printers when the WP template is of
                                // ZEBRA type and general local printers otherwise. The first label
                                // printer is preselected, or nothing when there is none.
                                using (adKontrolki.Okna.adInputListBox<string> w = new adKontrolki.Okna.adInputListBox<string>())
                                {
                                    if (w.ShowDialog("Drukowanie etykiety towaru", "Wybierz drukarkę", (Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP!=null && Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP.Rodzaj == RodzajWzoruWydruku.ZEBRA)? Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).ToArray() : Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarki, "(wybierz)", Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).Count() == 0 ? null : Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).First()) == DialogResult.OK && w.ResultValue.Length > 0)
                                    {
                                        // The sticker quantity is cast to int, which truncates; a
                                        // quantity of 12.7, for example, prints 12 copies.
                                        if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykieteNaklejki(out string bledy, wms.WMS_NaklejkaProsta, (int)wms.WMS_NaklejkaProsta.Ilosc, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP, w.ResultValue, Program.BazaProdukcji))
                                            MessageBox.Show("Przesłano do drukarki", "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        else MessageBox.Show("Wystąpił błąd podczas drukowania. Error: " + bledy, "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    }
                                }
                            }
                        }
                    }

                    if (wms.WMS_RodzajObiektu == RodzajObiektuWMS.Paleta)
                    {
                        // A pallet is printed with its remaining quantity, which depends on the
                        // series-tracking setting.
                        C_Palety.DrukujPalete(wms.WMS_Paleta, wms.WMS_Paleta.IloscPozostalaBezDokNULL(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii));
                    }
                }
            }
        }

 
    }
}
