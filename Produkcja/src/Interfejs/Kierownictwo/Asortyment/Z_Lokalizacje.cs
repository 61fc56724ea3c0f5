/*
 * Shows the WMS locations of one hall in a tree: the filter panel picks a hall and a location
 * kind, the reload builds one root row per location, and expanding a row fills in what that
 * location holds. Lokalizacje_Przygotuj must run before any reload, because it creates the shared
 * entity cache and the drop-down menus. The reload and the expand handler share that cache, and
 * every reload clears it. Buttons, menu entries and double-click act on the first selected node
 * and pick their branch by the type of object in its Tag. Adding, editing, activating and moving
 * end with a full reload, while scrapping removes only the one node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.GridScheme;
using adKontrolki.Okna;
using adKontrolkiADVv2;
using zenmeLor;
using adWspolne;
using DevExpress.XtraTreeList.Nodes;
using Produkcja.Properties;
using Encje = adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    /// <summary>
    /// Lists the WMS locations of one hall as root nodes of the tree. The items a location holds
    /// are added as child nodes the first time the location is expanded. Root nodes carry a
    /// LokalizacjaWMS in Tag. Child nodes carry an Encje.WMS, or a LokalizacjaWMSElement for mass
    /// locations, and the handlers below tell the levels apart by that type.
    /// </summary>
    public class Z_Lokalizacje : UserControl
    {

        /// <summary>
        /// Shared cache for the entity loads on this screen. It is created in Lokalizacje_Przygotuj
        /// and cleared at the start of every list reload, so child rows never read data from a
        /// previous load.
        /// </summary>
        private adBazaProdukcja.Encje._Buffor buffor;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.adXtraTreeList adXtraTreeList1;
        /// <summary>
        /// Clicking the main part adds a PodElementy location for the chosen hall.
        /// Lokalizacje_Przygotuj gives it a menu with four more kinds.
        /// </summary>
        private adKontrolki.adDropDownButton f_dodaj;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        /// <summary>
        /// Its ZaladujListe event is wired to adFiltrPanelAdv1_ZaladujListe. Filtr1 carries the
        /// chosen Hala and Filtr2 carries the location kind. Filtr5 is read only by the label
        /// activation handler.
        /// </summary>
        private adKontrolkiADVv2.adFiltrPanelAdv adFiltrPanelAdv1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private System.Windows.Forms.Button button1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        /// <summary>
        /// Clicking the main part toggles the selected location between active and inactive. Its
        /// one menu entry prints that location's label.
        /// </summary>
        private adKontrolki.adDropDownButton f_aktywuj;
        /// <summary>
        /// Clicking the main part opens a view of the selected stock item. Its menu prints, moves
        /// or scraps that item, or activates a scanned label.
        /// </summary>
        private adKontrolki.adDropDownButton f_podglad;
        /// <summary>
        /// InitializeComponent creates this designer container, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. No data is read until Lokalizacje_Przygotuj and then a list
        /// reload have run.
        /// </summary>
        public Z_Lokalizacje()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the first list load, because adFiltrPanelAdv1_ZaladujListe and the
        /// expand handler use buffor without a null check. rola and moduly are not read here. Each
        /// call replaces buffor, but the menus below are built only once.
        /// </summary>
        public void Lokalizacje_Przygotuj(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            // The cache is bound to the three database handles from Program. Nodes already in the
            // tree keep the entity objects they were built with until the next reload replaces
            // them.
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

            // The null check keeps repeated calls from attaching a second popup menu with
            // duplicate items.
            if (f_dodaj.DropDownControl == null)
            {
                DevExpress.Utils.Menu.DXPopupMenu rk = new DevExpress.Utils.Menu.DXPopupMenu();
                // The entries pass these kinds to the editor: masowa gives Masowa, stanowiskowa
                // gives InOut, ogólna gives Jocker, and elementy zaginione gives Zaginelo.
                rk.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("&Dodaj lokalizację masową", new EventHandler(f_dodajMasowa_Click), Resources.Add24));
                rk.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("&Dodaj lokalizację stanowiskową", new EventHandler(f_dodajStanowiskowa_Click), Resources.Add24));
                rk.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("&Dodaj lokalizację ogólną", new EventHandler(f_dodajOgolna_Click), Resources.Add24));
                rk.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("&Dodaj lokalizację pod elementy zaginione", new EventHandler(f_dodajManka_Click), Resources.Add24));
                f_dodaj.DropDownControl = rk;
            }

            if (f_aktywuj.DropDownControl == null)
            {
                DevExpress.Utils.Menu.DXPopupMenu rk = new DevExpress.Utils.Menu.DXPopupMenu();
                // Printing a location label sits in this menu because the button's own click
                // toggles activation.
                rk.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("&Drukuj etykietę lokalizacji", new EventHandler(f_drukuj_Click), Resources.print20));
                f_aktywuj.DropDownControl = rk;
            }

            if (f_podglad.DropDownControl == null)
                {
                    DevExpress.Utils.Menu.DXPopupMenu rk = new DevExpress.Utils.Menu.DXPopupMenu();
                    // Print, move and scrap need a stock item node to be selected. Activation
                    // reads a scanned code instead and does not use the selection.
                    rk.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("&Drukuj etykietę", new EventHandler(f_drukujEtykiete_Click), Resources.print20));
                    rk.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("&Przenieś etykietę", new EventHandler(f_przeniesEtykiete_Click), Resources.wh2));
                    rk.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("&Zlikwiduj etykietę", new EventHandler(f_zlikwidujEtykiete_Click), Resources.delete));
                    rk.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("&Aktywuj etykietę", new EventHandler(f_aktywujEtykiete_Click), Resources.Add24));
                    f_podglad.DropDownControl = rk;
                }
        }

        /// <summary>
        /// Ctrl+E expands all nodes and Ctrl+G collapses them. F5 reloads the list whatever
        /// modifiers are held, which rebuilds every root and drops already loaded children.
        /// </summary>
        private void adXtraTreeList1_KeyDown(object sender, KeyEventArgs e)
        {
            // The test is for exactly Control, so Ctrl+Shift+E or Ctrl+Alt+G does nothing.
            if (e.Modifiers == Keys.Control)
            {
                if (e.KeyCode == Keys.E)
                    adXtraTreeList1.ExpandAll();

                if (e.KeyCode == Keys.G)
                    adXtraTreeList1.CollapseAll();
            }
            if (e.KeyCode == Keys.F5)
                adFiltrPanelAdv1_ZaladujListe(null, null);
        }

        /// <summary>
        /// Reloads the root nodes for the chosen hall and location kind. Filter options are built
        /// only while FiltryWczytane is false, so a refresh does not read the hall list again or
        /// add duplicate options.
        /// </summary>
        public void adFiltrPanelAdv1_ZaladujListe(object sender, EventArgs e)
        {
            buffor.WyczyscBufory(false, false);

            if (!adFiltrPanelAdv1.FiltryWczytane)
            {
                Encje.Hala[] h;
                // If reading the halls fails, no hall options are added, but the kind options are
                // still built and FiltryWczytane still becomes true. Later reloads therefore do
                // not try to read the halls again.
                if (Encje.Hala.Wczytaj_Wszystkie(out h, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                {
                    // With no hall chosen the default value is null. The load below needs a Hala,
                    // so the tree stays empty until the user picks one.
                    adFiltrPanelAdv1.Filtr1.NapisDefault = "(wybierz)";
                    adFiltrPanelAdv1.Filtr1.WartoscDefault = null;


                    // Options are added in Symbol order. Each option shows m.ToString() and
                    // carries the Hala object itself as its value, and the reload and add handlers
                    // read it back with an is test.
                    foreach (Encje.Hala m in h.OrderBy(m => m.Symbol))
                    {
                        FiltrOpcja r = new FiltrOpcja(m.ToString(), m);
                        adFiltrPanelAdv1.Filtr1.DodajOpcje(r);
                    }
                }

                
                adFiltrPanelAdv1.Filtr2.NapisDefault = "(dowolny)";
                // NONE (-1) is both the "(dowolny)" default and the value passed to the
                // query to mean any kind. The order of the DodajOpcje calls is the order shown in
                // the drop-down.
                adFiltrPanelAdv1.Filtr2.WartoscDefault = RodzajLokalizacjiWMS.NONE;
                adFiltrPanelAdv1.Filtr2.DodajOpcje(new FiltrOpcja(ExRodzajLokalizacjiWMS.GetNapis(RodzajLokalizacjiWMS.PodElementy), RodzajLokalizacjiWMS.PodElementy));
                adFiltrPanelAdv1.Filtr2.DodajOpcje(new FiltrOpcja(ExRodzajLokalizacjiWMS.GetNapis(RodzajLokalizacjiWMS.Masowa), RodzajLokalizacjiWMS.Masowa));
                adFiltrPanelAdv1.Filtr2.DodajOpcje(new FiltrOpcja(ExRodzajLokalizacjiWMS.GetNapis(RodzajLokalizacjiWMS.Jocker), RodzajLokalizacjiWMS.Jocker));
                adFiltrPanelAdv1.Filtr2.DodajOpcje(new FiltrOpcja(ExRodzajLokalizacjiWMS.GetNapis(RodzajLokalizacjiWMS.InOut), RodzajLokalizacjiWMS.InOut));
                adFiltrPanelAdv1.Filtr2.DodajOpcje(new FiltrOpcja(ExRodzajLokalizacjiWMS.GetNapis(RodzajLokalizacjiWMS.Zaginelo), RodzajLokalizacjiWMS.Zaginelo));

                // The "any" option is selected first and then stored as OpcjaDomyslna, so
                // resetting the filter returns to it rather than to an empty choice.
                adFiltrPanelAdv1.Filtr2.UstawWartoscEquals(RodzajLokalizacjiWMS.NONE, true);
                adFiltrPanelAdv1.Filtr2.OpcjaDomyslna = adFiltrPanelAdv1.Filtr2.WybranaOpcja;

                adFiltrPanelAdv1.FiltryWczytane = true;
            }

            // Any wait form still open is closed before a new one is shown, so ShowForm never runs
            // while another splash is visible. Splash errors are swallowed so they never stop the
            // list from loading.
            try
            {
                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
            }
            catch { }
            try
            {
                Type splashType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                SplashScreenManager.ShowForm(this, splashType, false, false);
                // Description and caption are set only after ShowForm. If ShowForm throws, these
                // lines are skipped together with it, and loading goes on without a wait form.
                SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                SplashScreenManager.Default.SetWaitFormCaption("Wczytywanie");
            }
            catch { }

            // Suspending layout avoids a relayout for every added row. ResumeLayout further down
            // releases it once all roots are in place.
            adXtraTreeList1.SuspendLayout();

            Encje.LokalizacjaWMS[] l = null;

            // Both branches clear the tree. Only a selected Hala leads to a query.
            if (adFiltrPanelAdv1.Filtr1.WybranaOpcja != null && adFiltrPanelAdv1.Filtr1.WybranaOpcja.Wartosc != null && adFiltrPanelAdv1.Filtr1.WybranaOpcja.Wartosc is Encje.Hala)
            {
                // Clearing also drops every loaded child. A location expanded before the reload
                // has no children again until BeforeExpand runs for it once more.
                adXtraTreeList1.Nodes.Clear();
                // When the kind filter has no selection, the query falls back to
                // NONE (any kind). If the load returns false, the tree stays empty and no
                // message is shown.
                if (Encje.LokalizacjaWMS.Wczytaj_WgHalaRodzaj(out l, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, ((Encje.Hala)adFiltrPanelAdv1.Filtr1.WybranaOpcja.Wartosc).Id, (Encje.RodzajLokalizacjiWMS)(adFiltrPanelAdv1.Filtr2.WybranaOpcja?.Wartosc ?? RodzajLokalizacjiWMS.NONE), buffor))
                    foreach (Encje.LokalizacjaWMS o in l)
                    {
                        // The values are placed by column position, so they must follow the order
                        // given in Columns.AddRange: kind, barcode, symbol, name, hall,
                        // warehouses, quantity, unit, origin. The first cell reads "kind -
                        // status", plus " (StatusEx)" unless StatusEx is Brak. Magazyn1 is always
                        // read, while 2 and 3 may be null. Empty symbols are dropped, so
                        // warehouses A, missing, C give "A, C".
                        TreeListNode r = adXtraTreeList1.Nodes.Add(new object[] {
                            ExRodzajLokalizacjiWMS.GetNapis(o.Rodzaj) + " - " + ExRodzajLokalizacjiWMS.GetNapis(o.Status) + (o.StatusEx == StatusExLokalizacjiWMS.NONE ? "" : " ("+ ExRodzajLokalizacjiWMS.GetNapis(o.StatusEx) + ")"),
                            new EAN13Etykiety(o).Kod,
                            o.Symbol,
                            o.Nazwa,
                            o.Hala.Symbol,
                            String.Join(", ", new []{o.Magazyn1.Symbol, o.Magazyn2?.Symbol ?? "", o.Magazyn3?.Symbol ?? ""}.Where(x => x != "")),
                            null,
                            null,
                            null
                        });
                        // The last three cells stay null because quantity, unit and origin apply
                        // only to stored items. The Tag set here is read back by the cell style,
                        // expand, double-click, print and activation handlers.
                        r.Tag = o;
                        // Shows the expand button before any child exists. BeforeExpand fills the
                        // children on the first expansion.
                        r.HasChildren = true;
                    }
            }
            else
            {
                    // With no hall chosen, no query runs and the tree is only emptied, so the
                    // counter below reports zero rows.
                    adXtraTreeList1.Nodes.Clear();
            }

            // The total counts root nodes only, so the items under locations are never included.
            adFiltrPanelAdv1.UstawLicznik(adXtraTreeList1.Selection.Count, adXtraTreeList1.Nodes.Count);
            adXtraTreeList1.ResumeLayout();

            try
            {
                // This closes the wait form opened above. The visibility check makes it do nothing
                // when ShowForm had failed.
                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
            }
            catch { }
        }

        /// <summary>
        /// The main button adds a MagazynowaStala location. Nothing happens when no hall is chosen.
        /// The list reloads after the popup whatever the popup did.
        /// </summary>
        private void f_dodaj_Click(object sender, EventArgs e)
        {
            // All three parts must hold: an option is selected, it has a value, and that value is
            // a Hala. The "(wybierz)" default has a null value, so it stops the popup.
            if (adFiltrPanelAdv1.Filtr1.WybranaOpcja != null && adFiltrPanelAdv1.Filtr1.WybranaOpcja.Wartosc != null && adFiltrPanelAdv1.Filtr1.WybranaOpcja.Wartosc is Encje.Hala)
            {
                // PodElementy is the kind that the cell style paints light grey.
                F_LokalizacjaWMS.PopUp(((Encje.Hala)adFiltrPanelAdv1.Filtr1.WybranaOpcja.Wartosc).Id, RodzajLokalizacjiWMS.PodElementy);
                adFiltrPanelAdv1_ZaladujListe(null, null);
            }
        }

        /// <summary>
        /// Each menu entry opens the same editor preset to one location kind for the chosen hall,
        /// then reloads. Without a chosen hall the click does nothing.
        /// </summary>
        private void f_dodajMasowa_Click(object sender, EventArgs e)
        {
            if (adFiltrPanelAdv1.Filtr1.WybranaOpcja != null && adFiltrPanelAdv1.Filtr1.WybranaOpcja.Wartosc != null && adFiltrPanelAdv1.Filtr1.WybranaOpcja.Wartosc is Encje.Hala)
            {
                // Masowa locations expand into the kinds of goods they accept, not into stored
                // items (see BeforeExpand).
                F_LokalizacjaWMS.PopUp(((Encje.Hala)adFiltrPanelAdv1.Filtr1.WybranaOpcja.Wartosc).Id, RodzajLokalizacjiWMS.Masowa);
                adFiltrPanelAdv1_ZaladujListe(null, null);
            }
        }

        /// <summary>
        /// Opens the editor preset to InOut for the chosen hall, then reloads. Without a chosen
        /// hall the click does nothing.
        /// </summary>
        private void f_dodajStanowiskowa_Click(object sender, EventArgs e)
        {
            if (adFiltrPanelAdv1.Filtr1.WybranaOpcja != null && adFiltrPanelAdv1.Filtr1.WybranaOpcja.Wartosc != null && adFiltrPanelAdv1.Filtr1.WybranaOpcja.Wartosc is Encje.Hala)
            {
                // The stanowiskowa entry maps to InOut, which the tree paints silver.
                F_LokalizacjaWMS.PopUp(((Encje.Hala)adFiltrPanelAdv1.Filtr1.WybranaOpcja.Wartosc).Id, RodzajLokalizacjiWMS.InOut);
                adFiltrPanelAdv1_ZaladujListe(null, null);
            }
        }

        /// <summary>
        /// Opens the editor preset to Jocker for the chosen hall, then reloads. Without a chosen
        /// hall the click does nothing.
        /// </summary>
        private void f_dodajOgolna_Click(object sender, EventArgs e)
        {
            if (adFiltrPanelAdv1.Filtr1.WybranaOpcja != null && adFiltrPanelAdv1.Filtr1.WybranaOpcja.Wartosc != null && adFiltrPanelAdv1.Filtr1.WybranaOpcja.Wartosc is Encje.Hala)
            {
                // Jocker is the kind that label activation looks for when it picks the target
                // location.
                F_LokalizacjaWMS.PopUp(((Encje.Hala)adFiltrPanelAdv1.Filtr1.WybranaOpcja.Wartosc).Id, RodzajLokalizacjiWMS.Jocker);
                adFiltrPanelAdv1_ZaladujListe(null, null);
            }
        }
        /// <summary>
        /// Opens the editor preset to Zaginelo for the chosen hall, then reloads. Without a chosen
        /// hall the click does nothing.
        /// </summary>
        private void f_dodajManka_Click(object sender, EventArgs e)
        {
            if (adFiltrPanelAdv1.Filtr1.WybranaOpcja != null && adFiltrPanelAdv1.Filtr1.WybranaOpcja.Wartosc != null && adFiltrPanelAdv1.Filtr1.WybranaOpcja.Wartosc is Encje.Hala)
            {
                // The zaginione entry maps to Zaginelo, which the tree paints light salmon.
                F_LokalizacjaWMS.PopUp(((Encje.Hala)adFiltrPanelAdv1.Filtr1.WybranaOpcja.Wartosc).Id, RodzajLokalizacjiWMS.Zaginelo);
                adFiltrPanelAdv1_ZaladujListe(null, null);
            }
        }

        /// <summary>
        /// On a location this opens its editor and then reloads, which collapses the tree. On a
        /// stored item it opens the view for its object kind. Stickers and mass-location elements
        /// have no view here.
        /// </summary>
        private void adXtraTreeList1_DoubleClick(object sender, EventArgs e)
        {
            // Only the first selected node is used, even when several are selected.
            if (adXtraTreeList1.Selection.Count > 0)
            {
                TreeListNode n = adXtraTreeList1.Selection[0];
                // After the reload below rebuilds the tree, n still holds its old Tag. That Tag is
                // a LokalizacjaWMS, so the item branch that follows does not run for it.
                if (n != null && n.Tag is Encje.LokalizacjaWMS)
                {
                    // Here only the location id is passed, while the add handlers pass a hall id
                    // and a preset kind.
                    F_LokalizacjaWMS.PopUp(((Encje.LokalizacjaWMS)n.Tag).Id);
                    adFiltrPanelAdv1_ZaladujListe(null, null);
                }

                if (n != null && n.Tag != null && n.Tag is Encje.WMS)
                {
                    Encje.WMS o = (Encje.WMS)n.Tag;
                    if (o.WMS_RodzajObiektu == RodzajObiektuWMS.WynikProdukcji)
                        Interfejs.Kierownictwo.AkcpetacjaProdukcji.F_PodgladProdukcji.PopUp(o.WMS_IdObiektu);

                    // A position label opens the production order it belongs to, not the label
                    // itself.
                    if (o.WMS_RodzajObiektu == RodzajObiektuWMS.EtykietaPozycji)
                    {
                        EtykietaPozycjiZlecenia ep;
                        // The label is loaded by the item's object id so that the Zlecenie_Id of
                        // its order position can be passed to the order view.
                        EtykietaPozycjiZlecenia.Wczytaj(out ep, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, o.WMS_IdObiektu, false);
                        Interfejs.Kierownictwo.ZleceniaProdukcji.F_Zlecenie.PopUp(ep.PozycjaZlecenia.Zlecenie_Id);
                    }

                    if (o.WMS_RodzajObiektu == RodzajObiektuWMS.Paleta)
                        Interfejs.Kierownictwo.AkcpetacjaProdukcji.F_Paleta.PopUp(o.WMS_IdObiektu);
                }
            }
        }

        /// <summary>
        /// Prints the label of the first selected location. Selected item nodes are ignored. Any
        /// exception is swallowed without a message.
        /// </summary>
        private void f_drukuj_Click(object sender, EventArgs e)
        {
            try
            {
                if (adXtraTreeList1.Selection.Count > 0)
                {
                    TreeListNode n = adXtraTreeList1.Selection[0];
                    if (n != null && n.Tag is LokalizacjaWMS)
                    {
                        LokalizacjaWMS zz = (LokalizacjaWMS)n.Tag;

                        if (Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow == true)
                        {
                            using (adInputListBox<string> o = new adInputListBox<string>())
                            {
                                //jesli tryb testowania drukowania
                                if (Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow || o.ShowDialog("Drukowanie etykiety lokalizacji", "Wybierz drukarkę", Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).ToArray(), "(wybierz)", Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).Count() == 0 ? null : Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).First()) == DialogResult.OK && o.ResultValue.Length > 0)
                                {
                                    string ss;
                                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykieteLokalizacji(out ss, zz, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorLokalizacji, o.ResultValue, Program.BazaProdukcji))
                                        MessageBox.Show("Przesłano do drukarki", "Drukowanie etykiety lokalizacji", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    else
                                        MessageBox.Show("Wystąpił błąd podczas drukowania. Error: " + ss, "Drukowanie etykiety lokalizacji", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                }
                            }
                        }
                        else
                        {
                            using (adInputListBox<string> o = new adInputListBox<string>())
                            {
                                // Label printers are offered only when the template kind is Label,
                                // and all local printers otherwise. The first label printer is
                                // preselected, or nothing when there are none. An empty choice
                                // prints nothing.
                                if (o.ShowDialog("Drukowanie etykiety lokalizacji", "Wybierz drukarkę",
                                        Ustawienia.Handler.ParametryBibliotekiPlikow.WzorLokalizacji != null && Ustawienia.Handler.ParametryBibliotekiPlikow.WzorLokalizacji.Rodzaj == RodzajWzoruWydruku.LABEL_DYMO
                                            ? Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).ToArray()
                                            : Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarki, "(wybierz)",
                                        Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).Count() == 0
                                            ? null
                                            : Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).First()) == DialogResult.OK && o.ResultValue.Length > 0)
                                {
                                    string ss;

                                    // DrukujEtykieteLokalizacji returns false and puts its error
                                    // text in ss. That text is appended to the error message.
                                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykieteLokalizacji(out ss, zz, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorLokalizacji, o.ResultValue, Program.BazaProdukcji))
                                        MessageBox.Show("Przesłano do drukarki", "Drukowanie etykiety lokalizacji", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    else
                                        MessageBox.Show("Wystąpił błąd podczas drukowania. Error: " + ss, "Drukowanie etykiety lokalizacji", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
            
            }
            catch { }
        }

        /// <summary>
        /// The cast assumes only root nodes can expand. Child nodes are always added with
        /// HasChildren set to false, which keeps that true.
        /// </summary>
        private void adXtraTreeList1_BeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
        {
            // The outer try has only a finally, so an exception from the cast or from a load still
            // reaches the tree control after cleanup.
            try
            {
                TreeListNode n = e.Node;

                // The location is read before the wait form opens because its Symbol is used as
                // the wait form caption.
                LokalizacjaWMS lwms = (LokalizacjaWMS)n.Tag;

                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
                }
                catch { }
                try
                {
                    Type splashType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                    SplashScreenManager.ShowForm(this, splashType, false, false);
                    SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                    // For example, a location with symbol A-01 shows the caption "Lokalizacja:
                    // A-01".
                    SplashScreenManager.Default.SetWaitFormCaption("Lokalizacja: " + lwms.Symbol);
                }
                catch { }
                // The finally block resumes layout and closes the wait form, even when the cast or
                // a load throws.
                adXtraTreeList1.SuspendLayout();

                // Children load only on the first expansion. Later expansions show the same nodes
                // until the list is reloaded.
                if (n.Nodes.Count == 0)
                {
                    // Mass locations list the kinds of goods they accept rather than individual
                    // stored items. For that reason the warehouse, quantity and origin cells stay
                    // empty.
                    if (lwms.Rodzaj == RodzajLokalizacjiWMS.Masowa)
                    {
                        // Each accepted element becomes one leaf. Its first cell is the element's
                        // Rodzaj, and its unit is Jm when PrzelicznikJm is 1 or JmPrzelicznika
                        // otherwise. A factor of 1 shows the base unit, and a factor of 12 shows
                        // the converted unit.
                        foreach (LokalizacjaWMSElement element in lwms.ElementyMasowe)
                        {
                            TreeListNode nn =
                                n.Nodes.Add(new object[]
                                {
                                    element.Rodzaj,
                                    element.TowarGT.PodstKodKresk,
                                    element.TowarGT.Symbol,
                                    element.TowarGT.Nazwa,
                                    element.TowarGT.GrupaTowaru?.Nazwa ?? "",
                                    null,
                                    null,
                                    (element.TowarGT.PrzelicznikJm == 1) ? element.TowarGT.Jm : element.TowarGT.JmPrzelicznika,
                                    null
                                });
                            // These rows carry a LokalizacjaWMSElement, not the location, so the
                            // cell style leaves them uncoloured.
                            nn.Tag = element;
                            nn.HasChildren = false;
                        }
                    }
                    else
                    {
                        // Fills buffor with one batch per object kind (results, labels, pallets,
                        // stickers) before the loop reads individual items.
                        buffor.ZaladujProdukcje(lwms.Elementy.Where(x => x.WMS_RodzajObiektu == RodzajObiektuWMS.WynikProdukcji).Select(x => x.WMS_IdObiektu).ToArray());
                        buffor.ZaladujEtykiety(lwms.Elementy.Where(x => x.WMS_RodzajObiektu == RodzajObiektuWMS.EtykietaPozycji).Select(x => x.WMS_IdObiektu).ToArray());
                        buffor.ZaladujPalety(lwms.Elementy.Where(x => x.WMS_RodzajObiektu == RodzajObiektuWMS.Paleta).Select(x => x.WMS_IdObiektu).ToArray());
                        // An id array is empty when the location holds nothing of that kind. All
                        // four loads still run, one per kind, before the rows are built.
                        buffor.Zaladujnaklejki(lwms.Elementy.Where(x => x.WMS_RodzajObiektu == RodzajObiektuWMS.NaklejkaProsta).Select(x => x.WMS_IdObiektu).ToArray());

                        // Each stored item becomes one leaf. The origin cell is
                        // WMS_PochodzenieNazwa followed by the status date in brackets, formatted
                        // dd.MM.yyyy HH:mm. When there is no date, it reads "(-)".
                        foreach (Encje.WMS wms in lwms.Elementy)
                        {
                            // Same column order as the root rows. The Hala/Grupa column holds the
                            // goods group here, or "" when the goods have no group.
                            TreeListNode nn = n.Nodes.Add(new object[] {
                                wms.WMS_RodzajObiektu.GetNapis(),
                                EAN13Etykiety.EAN13EtykietyWMS(wms).Kod,
                                wms.WMS_Towar.Symbol,
                                wms.WMS_Towar.Nazwa,
                                wms.WMS_Towar.GrupaTowaru?.Nazwa ?? "",
                                wms.WMS_Magazyn.Symbol,
                                wms.WMS_IloscPozostala,
                                wms.WMS_Towar.PrzelicznikJm == 1 ? wms.WMS_Towar.Jm : wms.WMS_Towar.JmPrzelicznika,
                                wms.WMS_PochodzenieNazwa + " (" + (wms.WMS_DataStatusu?.ToString("dd.MM.yyyy HH:mm") ?? "-") + ")"
                            });
                            // These Encje.WMS tags are what the preview, print, move and scrap
                            // handlers look for.
                            nn.Tag = wms;
                            nn.HasChildren = false;
                        }
                    }

                }
            }
            finally
            {
                adXtraTreeList1.ResumeLayout();
                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
                }
                catch { }
            }
        }

        private void adXtraTreeList1_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps the "selected / total" counter in step with the selection.
            adFiltrPanelAdv1.UstawLicznik(adXtraTreeList1.Selection.Count, adXtraTreeList1.Nodes.Count);
        }

        /// <summary>
        /// Only location rows are coloured, one colour per kind, and item rows keep the default
        /// look. A kind with no branch here keeps the default colour.
        /// </summary>
        private void adXtraTreeList1_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node.Tag != null && e.Node.Tag is LokalizacjaWMS)
            {
                LokalizacjaWMS wms = (LokalizacjaWMS)e.Node.Tag;
                // Each kind is tested in its own if. A location has one Rodzaj, so at most one
                // colour is set per row.
                if (wms.Rodzaj==RodzajLokalizacjiWMS.PodElementy)
                {
                    e.Appearance.BackColor = Color.LightGray;
                }
                if (wms.Rodzaj == RodzajLokalizacjiWMS.Masowa)
                {
                    e.Appearance.BackColor = Color.LightBlue;
                }
                if (wms.Rodzaj == RodzajLokalizacjiWMS.InOut)
                {
                    e.Appearance.BackColor = Color.Silver;
                }
                if (wms.Rodzaj == RodzajLokalizacjiWMS.Jocker)
                {
                    e.Appearance.BackColor = Color.LightGreen;
                }
                if (wms.Rodzaj == RodzajLokalizacjiWMS.Zaginelo)
                {
                    e.Appearance.BackColor = Color.LightSalmon;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            EtykietaPozycjiZlecenia[] el;

            EtykietaPozycjiZlecenia.Wczytaj_WgDatyUtworzeniaIDruku(out el, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null, new DateTime(2023, 07, 01));

            foreach (EtykietaPozycjiZlecenia z in el)
            {
                if (z.Status == StatusEtykietaPozycjiZlecenia.IloscObniżona || z.Status == StatusEtykietaPozycjiZlecenia.IloscZwiekszona)
                {
                    z.WMS_DataStatusu = z.DataUtworzenia;
                    z.WMS_IloscOpakowania = 0;
                    z.WMS_IloscPozostala = z.Ilosc;
                    z.WMS_LokalizacjaWMS_Id = z.Cel == RodzajMagazynu.Produkcyjny ? 121 + (z.Id%2) : 119 + (z.Id % 2);
                    z.WMS_Magazyn_Id = z.Cel == RodzajMagazynu.Produkcyjny ? 11 : 10;
                    z.WMS_NrOryginalu = "";
                    z.WMS_Opakowanie = null;
                    z.WMS_PodPrzydzial = null;
                    z.WMS_SposobPakowania = null;
                    z.WMS_Status = StatusWMS.Aktywny;
                    z.WMS_StatusEx = StatusExWMS.NONE;
                    z.ZapiszTylkoDaneWMS(null);
                }


                if (z.Status == StatusEtykietaPozycjiZlecenia.CzekaNaKontroleJakosci || z.Status == StatusEtykietaPozycjiZlecenia.CofnieteDoNaprawy || z.Status == StatusEtykietaPozycjiZlecenia.CofnieteDoNaprawy)
                {
                    z.WMS_DataStatusu = z.DataUtworzenia;
                    z.WMS_IloscOpakowania = 0;
                    z.WMS_IloscPozostala = z.Ilosc;
                    z.WMS_LokalizacjaWMS_Id = 6;
                    z.WMS_Magazyn_Id = 6;
                    z.WMS_NrOryginalu = "";
                    z.WMS_Opakowanie = null;
                    z.WMS_PodPrzydzial = null;
                    z.WMS_SposobPakowania = null;
                    z.WMS_Status = StatusWMS.Aktywny;
                    z.WMS_StatusEx = StatusExWMS.NONE;
                    z.ZapiszTylkoDaneWMS(null);
                }
            }
        }

        /// <summary>
        /// Toggles the first selected location: Aktywna is deactivated and Nieaktywna is activated.
        /// Any other status does nothing. The list reloads after success or failure, and exceptions
        /// are swallowed.
        /// </summary>
        private void f_aktywuj_Click(object sender, EventArgs e)
        {
            try
            {
                if (adXtraTreeList1.Selection.Count > 0)
                {
                    TreeListNode n = adXtraTreeList1.Selection[0];
                    // Only location nodes qualify. With a stock item selected, the click does
                    // nothing and shows no message.
                    if (n != null && n.Tag is LokalizacjaWMS)
                    {
                        LokalizacjaWMS l = (LokalizacjaWMS)n.Tag;

                        if (l.Status == StatusLokalizacjiWMS.Aktywna)
                        {
                            string odp = null;
                            // The database call returns false with its reason in odp, and that
                            // reason is shown as the warning text.
                            if (!Program.BazaProdukcji.MWSDeaktywacjaLokalizacji(ref odp, l.Id))
                                MessageBox.Show(odp, "Deaktywuj lokalizację", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            else
                                MessageBox.Show("Lokalizacja zdeaktywowana", "Deaktywuj lokalizację", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            adFiltrPanelAdv1_ZaladujListe(null, null);
                            // The return ends the handler after the reload. Without it, the
                            // Nieaktywna test would run next against the same in-memory object.
                            return;
                        }

                        if (l.Status == StatusLokalizacjiWMS.Nieaktywna)
                        {
                            string odp = null;
                            if (!Program.BazaProdukcji.MWSAktywacjaLokalizacji(ref odp, l.Id))
                                MessageBox.Show(odp, "Aktywuj lokalizację", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            else
                                MessageBox.Show("Lokalizacja aktywowana", "Aktywuj lokalizację", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            adFiltrPanelAdv1_ZaladujListe(null, null);
                            return;
                        }
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// Same views as a double-click on an item node. Location nodes are ignored.
        /// </summary>
        private void f_podglad_Click(object sender, EventArgs e)
        {
            if (adXtraTreeList1.Selection.Count > 0)
            {
                TreeListNode n = adXtraTreeList1.Selection[0];

                if (n != null && n.Tag != null && n.Tag is Encje.WMS)
                {
                    Encje.WMS o = (Encje.WMS)n.Tag;
                    if (o.WMS_RodzajObiektu == RodzajObiektuWMS.WynikProdukcji)
                        Interfejs.Kierownictwo.AkcpetacjaProdukcji.F_PodgladProdukcji.PopUp(o.WMS_IdObiektu);

                    if (o.WMS_RodzajObiektu == RodzajObiektuWMS.EtykietaPozycji)
                    {
                        EtykietaPozycjiZlecenia ep;
                        EtykietaPozycjiZlecenia.Wczytaj(out ep, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, o.WMS_IdObiektu, false);
                        Interfejs.Kierownictwo.ZleceniaProdukcji.F_Zlecenie.PopUp(ep.PozycjaZlecenia.Zlecenie_Id);
                    }

                    if (o.WMS_RodzajObiektu == RodzajObiektuWMS.Paleta)
                        Interfejs.Kierownictwo.AkcpetacjaProdukcji.F_Paleta.PopUp(o.WMS_IdObiektu);
                }
            }
        }

        /// <summary>
        /// Scraps the selected item after a confirmation.
        /// </summary>
        private void f_zlikwidujEtykiete_Click(object sender, EventArgs e)
        {
            // Only the first selected node is considered. Location nodes and mass-location
            // elements are skipped without a message.
            if (adXtraTreeList1.Selection.Count > 0)
            {
                TreeListNode n = adXtraTreeList1.Selection[0];

                if (n != null && n.Tag != null && n.Tag is Encje.WMS)
                {
                    Encje.WMS wms = (Encje.WMS)n.Tag;
                    if (MessageBox.Show("Zlikwidować wybraną etykietę?", "Likwidacja etykiety", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string odp = null;
                        // The item and the current user's id are passed. On failure, odp carries
                        // the reason that is shown in the warning.
                        if (Program.BazaProdukcji.WMSUsunEtykiete(ref odp, wms, Ustawienia.Handler.WybranyUżytkownik.Id))
                        {
                            MessageBox.Show("Etykieta została zlikwidowana", "Likwidacja etykiety", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Only the node is removed; the list is not reloaded. Encje.WMS tags
                            // exist only on child nodes, so ParentNode is set here.
                            n.ParentNode.Nodes.Remove(n);
                        }
                        else
                        {
                            MessageBox.Show("Błąd likwidacji etykiety:" + odp, "Błąd likwidacji etykiety", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Activates a scanned label into an active general location. Warehouses come from Filtr5
        /// when it has a value, and all locations are searched otherwise.
        /// </summary>
        private void f_aktywujEtykiete_Click(object sender, EventArgs e)
        {


            // null means no warehouse restriction. Otherwise each selected Filtr5 option's value
            // is cast to int and used as a warehouse id.
            int[] magazyny = null;
            if (adFiltrPanelAdv1.Filtr5.WybraneOpcje != null && adFiltrPanelAdv1.Filtr5.WybranaOpcja != null && adFiltrPanelAdv1.Filtr5.WybranaOpcja.Wartosc != null)
                magazyny = adFiltrPanelAdv1.Filtr5.WybraneOpcje.Select(x => (int)x.Wartosc).ToArray();

            LokalizacjaWMS[] l = null;
            if (magazyny == null)
                LokalizacjaWMS.Wczytaj_Wszystkie(out l, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            else
                LokalizacjaWMS.Wczytaj_WgMagazyny(out l, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, magazyny);

            // At least one active OgolnaDowolnaZawart location is required. When there are
            // several, the first in load order receives the label.
            if (l.Any(x => x.Rodzaj == RodzajLokalizacjiWMS.Jocker && x.Status == StatusLokalizacjiWMS.Aktywna))
            {
                using (adInputTextBox i = new adInputTextBox())
                {
                    // The scan dialog opens with empty text, and Cancel ends the handler with no
                    // change.
                    if (i.ShowDialog("Aktywacja etykiety", "Zeskanuj etykietę", "") == DialogResult.OK)
                    {
                        // The call receives the trimmed code, the id of the first active Jocker
                        // location, the current user's id and the mass-feature id from settings.
                        // On failure, odp holds the reason.
                        string odp;
                        // Whitespace around the scanned code is trimmed before the call.
                        if (Program.BazaProdukcji.WMSAktywujEtykiete(out odp, i.ResultValue.Trim(), null, l.First(x => x.Rodzaj == RodzajLokalizacjiWMS.Jocker && x.Status == StatusLokalizacjiWMS.Aktywna).Id, Ustawienia.Handler.WybranyUżytkownik.Id, Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId))
                        {
                            MessageBox.Show("Etykieta została aktywowana", "Aktywacja etykiety", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Only success reloads. After a failure the tree stays as it was.
                            adFiltrPanelAdv1_ZaladujListe(null, null);
                        }
                        else
                        {
                            MessageBox.Show("Błąd aktywacji etykiety: "+odp, "Błąd aktywacji etykiety", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }

            }
            else
                MessageBox.Show("Na danym magazynie/ach nie ma aktywnej lokalizacji ogólnej.", "Błąd aktywacji etykiety", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        }

        /// <summary>
        /// Moves the selected item to an active location of kind MagazynowaStala or
        /// OgolnaDowolnaZawart, picked in two steps: hall, then location.
        /// </summary>
        private void f_przeniesEtykiete_Click(object sender, EventArgs e)
        {
            if (adXtraTreeList1.Selection.Count > 0)
            {
                TreeListNode n = adXtraTreeList1.Selection[0];

                if (n != null && n.Tag != null && n.Tag is Encje.WMS)
                {
                    Encje.WMS wms = (Encje.WMS)n.Tag;
                    LokalizacjaWMS[] l = null;
                    // Active locations of both kinds are loaded once through buffor and reused by
                    // both dialogs, so the hall list and the location list come from the same set.
                    LokalizacjaWMS.Wczytaj_WgRodzajStatus(out l, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, RodzajLokalizacjiWMS.PodElementy, RodzajLokalizacjiWMS.Jocker, StatusLokalizacjiWMS.Aktywna, buffor);
                    
                    using (adInputListBox<Encje.Hala> odp = new adInputListBox<Hala>())
                    {
                        // The item's current hall is put first and excluded from the rest, and
                        // DistinctBy removes repeats. The list is then sorted by name, so the
                        // current hall keeps no fixed position but stays preselected.
                        if(odp.ShowDialog("Przenieś etykietę", "Wybierz Halę docelową:", new [] {wms.WMS_LokalizacjaWMS?.Hala}.Union(l.Select(x => x.Hala).Where(x => x.Id != (wms.WMS_LokalizacjaWMS?.Hala_Id ?? 0))).DistinctBy(x => x.Id).OrderBy(x => x.ToString()).ToArray(),"", wms.WMS_LokalizacjaWMS?.Hala) == DialogResult.OK)
                        {
                            using (adInputListBox<Encje.LokalizacjaWMS> i = new adInputListBox<LokalizacjaWMS>())
                            {
                                // Only locations in the chosen hall are offered.
                                if(i.ShowDialog("Przenieś etykietę", "Wybierz Lokalizację docelową:", l.Where(x => x.Hala_Id == odp.ResultValue.Id).ToArray(), "(wybierz)") == DialogResult.OK)
                                {
                                    string errormsg = null;
                                    // The item, the target id and the current user's id are
                                    // passed. On failure, errormsg holds the reason shown in the
                                    // warning.
                                    if (Program.BazaProdukcji.WMSPrzeniesElement(out errormsg, wms, i.ResultValue.Id, Ustawienia.Handler.WybranyUżytkownik.Id, false))
                                    {
                                        MessageBox.Show("Etykieta została przeniesiona", "Przenoszenie etykiety", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        // The reload collapses the tree. The moved item shows
                                        // under its new location once that location is expanded
                                        // again.
                                        adFiltrPanelAdv1_ZaladujListe(null, null);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Błąd przenoszenia etykiety:" + errormsg, "Błąd przenoszenia etykiety", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Reprints the selected item by object kind. Location nodes are ignored.
        /// </summary>
        private void f_drukujEtykiete_Click(object sender, EventArgs e)
        {
            if (adXtraTreeList1.Selection.Count > 0)
            {
                TreeListNode n = adXtraTreeList1.Selection[0];

                if (n != null && n.Tag != null && n.Tag is Encje.WMS)
                {
                    Encje.WMS wms = (Encje.WMS)n.Tag;

                    // The object-kind tests are separate ifs. A kind with no branch here prints
                    // nothing and shows no message.
                    if (wms.WMS_RodzajObiektu == RodzajObiektuWMS.WynikProdukcji)
                    {
                        // Production results are printed with the item's initial quantity. Label
                        // reprints below use the label's own quantity instead.
                        Interfejs.Kierownictwo.AkcpetacjaProdukcji.F_PodgladProdukcji.WydrukujWP(wms.WMS_WynikProdukcji, wms.WMS_IloscPoczatkowa);
                    }
                    if (wms.WMS_RodzajObiektu == RodzajObiektuWMS.EtykietaPozycji)
                    {
                        // In print-test mode the hang tag is printed directly with the full label
                        // quantity and the station step is skipped.
                        if (Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow)
                        {
                            tordeTo.Encje.ICechaKontrahentaERP[] ckontr;
                            String odp;
                            Program.BazaMagazyn.CechyKontrahenta.PobierzCechyKontrahentow(out ckontr, out odp);
                            Produkcja.IndywidualneRozwiazania.Cyvavo.RI_Zawieszki.DrukujEtykiete(wms.WMS_EtykietaPozycji, ckontr, null, Program.BazaProdukcji, wms.WMS_EtykietaPozycji.Ilosc, wms.WMS_EtykietaPozycji.TowarGT.Cechy.Any(c => c.CechaTowaru_Id == Produkcja.IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_CechaPojedyncze), true);
                            return;
                        }

                        StacjaRobocza[] stacjeD;

                        // If the stations cannot be loaded, nothing is printed and no message is
                        // shown.
                        if (StacjaRobocza.Wczytaj_Wszystkie(out stacjeD, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                        {
                            using (adInputListBox<StacjaRobocza> nn = new adInputListBox<StacjaRobocza>())
                            {
                                if (nn.ShowDialog("Wybierz Stację drukowania", "Stacja drukowania", stacjeD, "(wybierz)") == DialogResult.OK)
                                {
                                    // A station must be picked. Without one, nothing is changed.
                                    if (nn.ResultValue != null)
                                    {
                                        // The item is marked as waiting for print at the chosen
                                        // station. The print time comes from the server clock, the
                                        // first quantity is the full label quantity and the second
                                        // is 0. Only these fields are saved. On a failed save the
                                        // values stay changed in memory.
                                        wms.WMS_EtykietaPozycji.FlagaDrukowania = FlagaDrukowaniaEtykiety.PrzekierowanaDoDruku;
                                        wms.WMS_EtykietaPozycji.DataWydruku = Program.BazaProdukcji.CzasSerwera();
                                        wms.WMS_EtykietaPozycji.StacjaRoboczaWydruku = nn.ResultValue;
                                        wms.WMS_EtykietaPozycji.IloscNaWydruku = wms.WMS_EtykietaPozycji.Ilosc;
                                        wms.WMS_EtykietaPozycji.IloscNaWydruku2 = 0;

                                        if (wms.WMS_EtykietaPozycji.ZapiszTylkoFlagaDrukowaniaIStacjaIlosc())
                                            MessageBox.Show("Przekierowano wydruk zawieszki", "Wydruk przekierowany", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        else
                                            MessageBox.Show("Błąd przekierowania", "Błąd przekierowania", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }
                    if (wms.WMS_RodzajObiektu == RodzajObiektuWMS.NaklejkaProsta)
                    {
                        bool naklejkaObslozonaIndywidualneOrazDrukowana;
                        
                        // An individual solution is tried first. Only when it reports that it did
                        // not handle and print the sticker does the generic printout below run.
                        if (Produkcja.IndywidualneRozwiazania.Rozwiazania.DrukowanieEtykietyTowaru(wms.WMS_NaklejkaProsta, out naklejkaObslozonaIndywidualneOrazDrukowana) && naklejkaObslozonaIndywidualneOrazDrukowana == true)
                        {
                            
                        } else
                        { 
                            if (Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow)
                            {
                                using (adInputListBox<string> o = new adInputListBox<string>())
                                {
                                    //jesli tryb testowania drukowania
                                    if (Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow || o.ShowDialog("Drukowanie etykiety towaru", "Wybierz drukarkę", Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).ToArray(), "(wybierz)", Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).Count() == 0 ? null : Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).First()) == DialogResult.OK && o.ResultValue.Length > 0)
                                    {
                                        string ss;
                                        // Stickers are printed with the WP label template and the
                                        // sticker's own quantity.
                                        if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykieteNaklejki(out ss, wms.WMS_NaklejkaProsta, wms.WMS_NaklejkaProsta.Ilosc, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP, o.ResultValue, Program.BazaProdukcji))
                                            MessageBox.Show("Przesłano do drukarki", "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        else
                                            MessageBox.Show("Wystąpił błąd podczas drukowania. Error: " + ss, "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                    }
                                }
                            }
                            else
                            {
                                // The printer list follows the same rule as the location label,
                                // but is based on the WP template. Label printers are offered for
                                // a LABEL_DYMO template and all local printers otherwise.
                                using (adInputListBox<string> o = new adInputListBox<string>())
                                {
                                    if (o.ShowDialog("Drukowanie etykiety towaru", "Wybierz drukarkę",
                                            Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP != null && Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP.Rodzaj == RodzajWzoruWydruku.LABEL_DYMO
                                                ? Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).ToArray()
                                                : Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarki, "(wybierz)",
                                            Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).Count() == 0
                                                ? null
                                                : Ustawienia.Handler.ParametryBibliotekiPlikow.LokalneDrukarkiLabel.Select(d => d.Name).First()) == DialogResult.OK && o.ResultValue.Length > 0)
                                    {
                                        string ss;

                                        if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykieteNaklejki(out ss, wms.WMS_NaklejkaProsta, wms.WMS_NaklejkaProsta.Ilosc, Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP, o.ResultValue, Program.BazaProdukcji))
                                            MessageBox.Show("Przesłano do drukarki", "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        else
                                            MessageBox.Show("Wystąpił błąd podczas drukowania. Error: " + ss, "Drukowanie etykiety towaru", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                         }
                        
                    }
                    if (wms.WMS_RodzajObiektu == RodzajObiektuWMS.Paleta)
                    {
                        // The pallet is printed with its remaining quantity excluding documents,
                        // worked out according to the series-tracking setting.
                        Interfejs.Kierownictwo.AkcpetacjaProdukcji.C_Palety.DrukujPalete(wms.WMS_Paleta, wms.WMS_Paleta.IloscPozostalaBezDokNULL(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii));
                    }


                }
            }
        }

        /// <summary>
        /// The designer container is released only on an explicit dispose, and then the base
        /// control disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the control out in three rows: the filter panel (40 px), the tree filling the rest,
        /// and a 55 px button strip. The strip holds the hidden button1 in its stretching column,
        /// then preview, activate and add at 230 px each. It also sets the nine tree columns in the
        /// order the node arrays use and wires the tree and panel events handled above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Z_Lokalizacje));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_aktywuj = new adKontrolki.adDropDownButton();
            this.f_podglad = new adKontrolki.adDropDownButton();
            this.f_dodaj = new adKontrolki.adDropDownButton();
            this.button1 = new System.Windows.Forms.Button();
            this.adXtraTreeList1 = new adKontrolki.adXtraTreeList();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.adFiltrPanelAdv1 = new adKontrolkiADVv2.adFiltrPanelAdv();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTreeList1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.adXtraTreeList1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.adFiltrPanelAdv1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(927, 546);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel2.Controls.Add(this.f_aktywuj, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_podglad, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_dodaj, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.button1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 494);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(921, 49);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // f_aktywuj
            // 
            this.f_aktywuj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_aktywuj.Appearance.Options.UseFont = true;
            this.f_aktywuj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_aktywuj.Image = global::Produkcja.Properties.Resources.edit1;
            this.f_aktywuj.Location = new System.Drawing.Point(464, 3);
            this.f_aktywuj.Name = "f_aktywuj";
            this.f_aktywuj.Size = new System.Drawing.Size(224, 43);
            this.f_aktywuj.TabIndex = 21;
            this.f_aktywuj.Text = "&Aktywuj/deaktywuj";
            this.f_aktywuj.Click += new System.EventHandler(this.f_aktywuj_Click);
            // 
            // f_podglad
            // 
            this.f_podglad.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_podglad.Appearance.Options.UseFont = true;
            this.f_podglad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_podglad.Image = global::Produkcja.Properties.Resources.szukaj32;
            this.f_podglad.Location = new System.Drawing.Point(234, 3);
            this.f_podglad.Name = "f_podglad";
            this.f_podglad.Size = new System.Drawing.Size(224, 43);
            this.f_podglad.TabIndex = 20;
            this.f_podglad.Text = "&Podgląd etykiety";
            this.f_podglad.Click += new System.EventHandler(this.f_podglad_Click);
            // 
            // f_dodaj
            // 
            this.f_dodaj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dodaj.Appearance.Options.UseFont = true;
            this.f_dodaj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dodaj.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_dodaj.Location = new System.Drawing.Point(694, 3);
            this.f_dodaj.Name = "f_dodaj";
            this.f_dodaj.Size = new System.Drawing.Size(224, 43);
            this.f_dodaj.TabIndex = 16;
            this.f_dodaj.Text = "&Dodaj lokalizację";
            this.f_dodaj.Click += new System.EventHandler(this.f_dodaj_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 19;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // adXtraTreeList1
            // 
            this.adXtraTreeList1.ColumnPanelRowHeight = 40;
            this.adXtraTreeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn4,
            this.treeListColumn7,
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn5,
            this.treeListColumn9,
            this.treeListColumn6,
            this.treeListColumn8,
            this.treeListColumn3});
            this.adXtraTreeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adXtraTreeList1.Location = new System.Drawing.Point(0, 40);
            this.adXtraTreeList1.Margin = new System.Windows.Forms.Padding(0);
            this.adXtraTreeList1.Name = "adXtraTreeList1";
            this.adXtraTreeList1.OptionsBehavior.AutoNodeHeight = false;
            this.adXtraTreeList1.OptionsBehavior.Editable = false;
            this.adXtraTreeList1.OptionsBehavior.EnableFiltering = true;
            this.adXtraTreeList1.OptionsFind.AllowFindPanel = true;
            this.adXtraTreeList1.OptionsFind.FindDelay = 500;
            this.adXtraTreeList1.OptionsView.ShowIndentAsRowStyle = true;
            this.adXtraTreeList1.Size = new System.Drawing.Size(927, 451);
            this.adXtraTreeList1.TabIndex = 1;
            this.adXtraTreeList1.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.adXtraTreeList1_NodeCellStyle);
            this.adXtraTreeList1.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.adXtraTreeList1_BeforeExpand);
            this.adXtraTreeList1.SelectionChanged += new System.EventHandler(this.adXtraTreeList1_SelectionChanged);
            this.adXtraTreeList1.DoubleClick += new System.EventHandler(this.adXtraTreeList1_DoubleClick);
            this.adXtraTreeList1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.adXtraTreeList1_KeyDown);
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn4.Caption = "Rodzaj lokalizacji - status / asortymentu";
            this.treeListColumn4.FieldName = "Rodzaj";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowEdit = false;
            this.treeListColumn4.OptionsColumn.AllowMove = false;
            this.treeListColumn4.OptionsColumn.ReadOnly = true;
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 0;
            this.treeListColumn4.Width = 146;
            // 
            // treeListColumn7
            // 
            this.treeListColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn7.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn7.Caption = "Kod kreskowy";
            this.treeListColumn7.FieldName = "Kod kreskowy";
            this.treeListColumn7.Name = "treeListColumn7";
            this.treeListColumn7.OptionsColumn.AllowEdit = false;
            this.treeListColumn7.OptionsColumn.AllowMove = false;
            this.treeListColumn7.OptionsColumn.ReadOnly = true;
            this.treeListColumn7.Visible = true;
            this.treeListColumn7.VisibleIndex = 1;
            this.treeListColumn7.Width = 153;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn1.Caption = "Symbol lokalizacji / asortymentu";
            this.treeListColumn1.FieldName = "Symbol lokalizacji/asortymentu";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 2;
            this.treeListColumn1.Width = 122;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn2.Caption = "Nazwa lokalizacji / asortymentu";
            this.treeListColumn2.FieldName = "Nazwa lokalizacji/asortymentu";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            this.treeListColumn2.OptionsColumn.ReadOnly = true;
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 3;
            this.treeListColumn2.Width = 120;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn5.Caption = "Hala / Grupa";
            this.treeListColumn5.FieldName = "Hala/Grupa";
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.OptionsColumn.AllowEdit = false;
            this.treeListColumn5.OptionsColumn.AllowMove = false;
            this.treeListColumn5.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn5.Visible = true;
            this.treeListColumn5.VisibleIndex = 4;
            this.treeListColumn5.Width = 65;
            // 
            // treeListColumn9
            // 
            this.treeListColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn9.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn9.Caption = "Magazyny";
            this.treeListColumn9.FieldName = "Magazyny";
            this.treeListColumn9.Name = "treeListColumn9";
            this.treeListColumn9.OptionsColumn.AllowEdit = false;
            this.treeListColumn9.OptionsColumn.AllowMove = false;
            this.treeListColumn9.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn9.Visible = true;
            this.treeListColumn9.VisibleIndex = 5;
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn6.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn6.Caption = "Ilość pozostała";
            this.treeListColumn6.FieldName = "Ilość pozostała";
            this.treeListColumn6.Format.FormatString = "{0:# ##0.000}";
            this.treeListColumn6.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.OptionsColumn.AllowEdit = false;
            this.treeListColumn6.OptionsColumn.AllowMove = false;
            this.treeListColumn6.OptionsColumn.ReadOnly = true;
            this.treeListColumn6.OptionsFilter.AllowFilter = false;
            this.treeListColumn6.Visible = true;
            this.treeListColumn6.VisibleIndex = 6;
            this.treeListColumn6.Width = 83;
            // 
            // treeListColumn8
            // 
            this.treeListColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn8.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.treeListColumn8.Caption = "Jm";
            this.treeListColumn8.FieldName = "Jm";
            this.treeListColumn8.Name = "treeListColumn8";
            this.treeListColumn8.OptionsColumn.AllowEdit = false;
            this.treeListColumn8.OptionsColumn.AllowMove = false;
            this.treeListColumn8.OptionsColumn.ReadOnly = true;
            this.treeListColumn8.OptionsFilter.AllowFilter = false;
            this.treeListColumn8.Visible = true;
            this.treeListColumn8.VisibleIndex = 7;
            this.treeListColumn8.Width = 22;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.Caption = "Pochodzenie i data aktualizacji";
            this.treeListColumn3.FieldName = "Pochodzenie";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowEdit = false;
            this.treeListColumn3.OptionsColumn.AllowMove = false;
            this.treeListColumn3.OptionsColumn.ReadOnly = true;
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 8;
            this.treeListColumn3.Width = 198;
            // 
            // adFiltrPanelAdv1
            // 
            this.adFiltrPanelAdv1.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adFiltrPanelAdv1.DodatkoweFiltry = false;
            // 
            // 
            // 
            this.adFiltrPanelAdv1.Filtr1.adGridView = null;
            this.adFiltrPanelAdv1.Filtr1.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr1.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.adFiltrPanelAdv1.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr1.MultiWybor = false;
            this.adFiltrPanelAdv1.Filtr1.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.Filtr1.Name = "adFiltr1";
            this.adFiltrPanelAdv1.Filtr1.Napis = "na hali:";
            this.adFiltrPanelAdv1.Filtr1.NapisDefault = "(dowolnej)";
            this.adFiltrPanelAdv1.Filtr1.NapisWartości = "(dowolnej)";
            this.adFiltrPanelAdv1.Filtr1.Size = new System.Drawing.Size(117, 14);
            this.adFiltrPanelAdv1.Filtr1.TabIndex = 1;
            this.adFiltrPanelAdv1.Filtr1.WartoscDefault = null;
            // 
            // 
            // 
            this.adFiltrPanelAdv1.Filtr10.adGridView = null;
            this.adFiltrPanelAdv1.Filtr10.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr10.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr10.Location = new System.Drawing.Point(196, 3);
            this.adFiltrPanelAdv1.Filtr10.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr10.MultiWybor = false;
            this.adFiltrPanelAdv1.Filtr10.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.Filtr10.Name = "adFiltr10";
            this.adFiltrPanelAdv1.Filtr10.Napis = "filtr10";
            this.adFiltrPanelAdv1.Filtr10.NapisDefault = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr10.NapisWartości = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr10.Size = new System.Drawing.Size(55, 1);
            this.adFiltrPanelAdv1.Filtr10.TabIndex = 10;
            this.adFiltrPanelAdv1.Filtr10.WartoscDefault = null;
            // 
            // 
            // 
            this.adFiltrPanelAdv1.Filtr2.adGridView = null;
            this.adFiltrPanelAdv1.Filtr2.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr2.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr2.Location = new System.Drawing.Point(117, 3);
            this.adFiltrPanelAdv1.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr2.MultiWybor = false;
            this.adFiltrPanelAdv1.Filtr2.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.Filtr2.Name = "adFiltr2";
            this.adFiltrPanelAdv1.Filtr2.Napis = ", rodzaju:";
            this.adFiltrPanelAdv1.Filtr2.NapisDefault = "(dowolny)";
            this.adFiltrPanelAdv1.Filtr2.NapisWartości = "(dowolny)";
            this.adFiltrPanelAdv1.Filtr2.Size = new System.Drawing.Size(126, 14);
            this.adFiltrPanelAdv1.Filtr2.TabIndex = 2;
            this.adFiltrPanelAdv1.Filtr2.WartoscDefault = null;
            // 
            // 
            // 
            this.adFiltrPanelAdv1.Filtr3.adGridView = null;
            this.adFiltrPanelAdv1.Filtr3.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr3.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr3.Location = new System.Drawing.Point(111, 3);
            this.adFiltrPanelAdv1.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr3.MultiWybor = false;
            this.adFiltrPanelAdv1.Filtr3.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.Filtr3.Name = "adFiltr3";
            this.adFiltrPanelAdv1.Filtr3.Napis = "filtr3";
            this.adFiltrPanelAdv1.Filtr3.NapisDefault = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr3.NapisWartości = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr3.Size = new System.Drawing.Size(49, 14);
            this.adFiltrPanelAdv1.Filtr3.TabIndex = 3;
            this.adFiltrPanelAdv1.Filtr3.Visible = false;
            this.adFiltrPanelAdv1.Filtr3.WartoscDefault = null;
            // 
            // 
            // 
            this.adFiltrPanelAdv1.Filtr4.adGridView = null;
            this.adFiltrPanelAdv1.Filtr4.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr4.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr4.Location = new System.Drawing.Point(160, 3);
            this.adFiltrPanelAdv1.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr4.MultiWybor = false;
            this.adFiltrPanelAdv1.Filtr4.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.Filtr4.Name = "adFiltr4";
            this.adFiltrPanelAdv1.Filtr4.Napis = "filtr4";
            this.adFiltrPanelAdv1.Filtr4.NapisDefault = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr4.NapisWartości = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr4.Size = new System.Drawing.Size(49, 14);
            this.adFiltrPanelAdv1.Filtr4.TabIndex = 4;
            this.adFiltrPanelAdv1.Filtr4.Visible = false;
            this.adFiltrPanelAdv1.Filtr4.WartoscDefault = null;
            // 
            // 
            // 
            this.adFiltrPanelAdv1.Filtr5.adGridView = null;
            this.adFiltrPanelAdv1.Filtr5.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr5.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr5.Location = new System.Drawing.Point(209, 3);
            this.adFiltrPanelAdv1.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr5.MultiWybor = false;
            this.adFiltrPanelAdv1.Filtr5.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.Filtr5.Name = "adFiltr5";
            this.adFiltrPanelAdv1.Filtr5.Napis = "filtr5";
            this.adFiltrPanelAdv1.Filtr5.NapisDefault = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr5.NapisWartości = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr5.Size = new System.Drawing.Size(49, 14);
            this.adFiltrPanelAdv1.Filtr5.TabIndex = 5;
            this.adFiltrPanelAdv1.Filtr5.Visible = false;
            this.adFiltrPanelAdv1.Filtr5.WartoscDefault = null;
            // 
            // 
            // 
            this.adFiltrPanelAdv1.Filtr6.adGridView = null;
            this.adFiltrPanelAdv1.Filtr6.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr6.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr6.Location = new System.Drawing.Point(0, 3);
            this.adFiltrPanelAdv1.Filtr6.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr6.MultiWybor = false;
            this.adFiltrPanelAdv1.Filtr6.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.Filtr6.Name = "adFiltr6";
            this.adFiltrPanelAdv1.Filtr6.Napis = "filtr6";
            this.adFiltrPanelAdv1.Filtr6.NapisDefault = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr6.NapisWartości = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr6.Size = new System.Drawing.Size(49, 1);
            this.adFiltrPanelAdv1.Filtr6.TabIndex = 6;
            this.adFiltrPanelAdv1.Filtr6.WartoscDefault = null;
            // 
            // 
            // 
            this.adFiltrPanelAdv1.Filtr7.adGridView = null;
            this.adFiltrPanelAdv1.Filtr7.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr7.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr7.Location = new System.Drawing.Point(49, 3);
            this.adFiltrPanelAdv1.Filtr7.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr7.MultiWybor = false;
            this.adFiltrPanelAdv1.Filtr7.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.Filtr7.Name = "adFiltr7";
            this.adFiltrPanelAdv1.Filtr7.Napis = "filtr7";
            this.adFiltrPanelAdv1.Filtr7.NapisDefault = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr7.NapisWartości = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr7.Size = new System.Drawing.Size(49, 1);
            this.adFiltrPanelAdv1.Filtr7.TabIndex = 7;
            this.adFiltrPanelAdv1.Filtr7.WartoscDefault = null;
            // 
            // 
            // 
            this.adFiltrPanelAdv1.Filtr8.adGridView = null;
            this.adFiltrPanelAdv1.Filtr8.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr8.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr8.Location = new System.Drawing.Point(98, 3);
            this.adFiltrPanelAdv1.Filtr8.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr8.MultiWybor = false;
            this.adFiltrPanelAdv1.Filtr8.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.Filtr8.Name = "adFiltr8";
            this.adFiltrPanelAdv1.Filtr8.Napis = "filtr8";
            this.adFiltrPanelAdv1.Filtr8.NapisDefault = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr8.NapisWartości = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr8.Size = new System.Drawing.Size(49, 1);
            this.adFiltrPanelAdv1.Filtr8.TabIndex = 8;
            this.adFiltrPanelAdv1.Filtr8.WartoscDefault = null;
            // 
            // 
            // 
            this.adFiltrPanelAdv1.Filtr9.adGridView = null;
            this.adFiltrPanelAdv1.Filtr9.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.Filtr9.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.Filtr9.Location = new System.Drawing.Point(147, 3);
            this.adFiltrPanelAdv1.Filtr9.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.Filtr9.MultiWybor = false;
            this.adFiltrPanelAdv1.Filtr9.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.Filtr9.Name = "adFiltr9";
            this.adFiltrPanelAdv1.Filtr9.Napis = "filtr9";
            this.adFiltrPanelAdv1.Filtr9.NapisDefault = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr9.NapisWartości = "(dowolna)";
            this.adFiltrPanelAdv1.Filtr9.Size = new System.Drawing.Size(49, 1);
            this.adFiltrPanelAdv1.Filtr9.TabIndex = 9;
            this.adFiltrPanelAdv1.Filtr9.WartoscDefault = null;
            // 
            // 
            // 
            this.adFiltrPanelAdv1.FiltrDaty1.adGridView = null;
            this.adFiltrPanelAdv1.FiltrDaty1.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.FiltrDaty1.BezDowolna = false;
            this.adFiltrPanelAdv1.FiltrDaty1.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.adFiltrPanelAdv1.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.FiltrDaty1.MultiWybor = false;
            this.adFiltrPanelAdv1.FiltrDaty1.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.FiltrDaty1.Name = "adFiltrDaty1";
            this.adFiltrPanelAdv1.FiltrDaty1.Napis = ", z okresu:";
            this.adFiltrPanelAdv1.FiltrDaty1.NapisDefault = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty1.NapisWartości = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty1.PrzyszleDaty = false;
            this.adFiltrPanelAdv1.FiltrDaty1.Size = new System.Drawing.Size(78, 14);
            this.adFiltrPanelAdv1.FiltrDaty1.TabIndex = 11;
            this.adFiltrPanelAdv1.FiltrDaty1.Visible = false;
            this.adFiltrPanelAdv1.FiltrDaty1.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            // 
            // 
            // 
            this.adFiltrPanelAdv1.FiltrDaty2.adGridView = null;
            this.adFiltrPanelAdv1.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.FiltrDaty2.BezDowolna = false;
            this.adFiltrPanelAdv1.FiltrDaty2.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.FiltrDaty2.Location = new System.Drawing.Point(78, 3);
            this.adFiltrPanelAdv1.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.FiltrDaty2.MultiWybor = false;
            this.adFiltrPanelAdv1.FiltrDaty2.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.FiltrDaty2.Name = "adFiltrDaty2";
            this.adFiltrPanelAdv1.FiltrDaty2.Napis = ", z okresu:";
            this.adFiltrPanelAdv1.FiltrDaty2.NapisDefault = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty2.NapisWartości = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty2.PrzyszleDaty = false;
            this.adFiltrPanelAdv1.FiltrDaty2.Size = new System.Drawing.Size(78, 14);
            this.adFiltrPanelAdv1.FiltrDaty2.TabIndex = 12;
            this.adFiltrPanelAdv1.FiltrDaty2.Visible = false;
            this.adFiltrPanelAdv1.FiltrDaty2.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            // 
            // 
            // 
            this.adFiltrPanelAdv1.FiltrDaty3.adGridView = null;
            this.adFiltrPanelAdv1.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.FiltrDaty3.BezDowolna = false;
            this.adFiltrPanelAdv1.FiltrDaty3.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.FiltrDaty3.Location = new System.Drawing.Point(156, 3);
            this.adFiltrPanelAdv1.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.FiltrDaty3.MultiWybor = false;
            this.adFiltrPanelAdv1.FiltrDaty3.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.FiltrDaty3.Name = "adFiltrDaty3";
            this.adFiltrPanelAdv1.FiltrDaty3.Napis = ", z okresu:";
            this.adFiltrPanelAdv1.FiltrDaty3.NapisDefault = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty3.NapisWartości = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty3.PrzyszleDaty = false;
            this.adFiltrPanelAdv1.FiltrDaty3.Size = new System.Drawing.Size(78, 14);
            this.adFiltrPanelAdv1.FiltrDaty3.TabIndex = 13;
            this.adFiltrPanelAdv1.FiltrDaty3.Visible = false;
            this.adFiltrPanelAdv1.FiltrDaty3.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            // 
            // 
            // 
            this.adFiltrPanelAdv1.FiltrDaty4.adGridView = null;
            this.adFiltrPanelAdv1.FiltrDaty4.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.FiltrDaty4.BezDowolna = false;
            this.adFiltrPanelAdv1.FiltrDaty4.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.FiltrDaty4.Location = new System.Drawing.Point(234, 3);
            this.adFiltrPanelAdv1.FiltrDaty4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.FiltrDaty4.MultiWybor = false;
            this.adFiltrPanelAdv1.FiltrDaty4.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.FiltrDaty4.Name = "adFiltrDaty4";
            this.adFiltrPanelAdv1.FiltrDaty4.Napis = ", z okresu:";
            this.adFiltrPanelAdv1.FiltrDaty4.NapisDefault = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty4.NapisWartości = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty4.PrzyszleDaty = false;
            this.adFiltrPanelAdv1.FiltrDaty4.Size = new System.Drawing.Size(78, 14);
            this.adFiltrPanelAdv1.FiltrDaty4.TabIndex = 14;
            this.adFiltrPanelAdv1.FiltrDaty4.Visible = false;
            this.adFiltrPanelAdv1.FiltrDaty4.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            // 
            // 
            // 
            this.adFiltrPanelAdv1.FiltrDaty5.adGridView = null;
            this.adFiltrPanelAdv1.FiltrDaty5.BackColor = System.Drawing.Color.White;
            this.adFiltrPanelAdv1.FiltrDaty5.BezDowolna = false;
            this.adFiltrPanelAdv1.FiltrDaty5.Dock = System.Windows.Forms.DockStyle.Left;
            this.adFiltrPanelAdv1.FiltrDaty5.Location = new System.Drawing.Point(312, 3);
            this.adFiltrPanelAdv1.FiltrDaty5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adFiltrPanelAdv1.FiltrDaty5.MultiWybor = false;
            this.adFiltrPanelAdv1.FiltrDaty5.MultiWyborOdwroc = false;
            this.adFiltrPanelAdv1.FiltrDaty5.Name = "adFiltrDaty5";
            this.adFiltrPanelAdv1.FiltrDaty5.Napis = ", z okresu:";
            this.adFiltrPanelAdv1.FiltrDaty5.NapisDefault = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty5.NapisWartości = "(dowolny)";
            this.adFiltrPanelAdv1.FiltrDaty5.PrzyszleDaty = false;
            this.adFiltrPanelAdv1.FiltrDaty5.Size = new System.Drawing.Size(78, 14);
            this.adFiltrPanelAdv1.FiltrDaty5.TabIndex = 15;
            this.adFiltrPanelAdv1.FiltrDaty5.Visible = false;
            this.adFiltrPanelAdv1.FiltrDaty5.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adFiltrPanelAdv1.FiltryWczytane = false;
            // 
            // 
            // 
            this.adFiltrPanelAdv1.GridButton.FlatAppearance.BorderSize = 0;
            this.adFiltrPanelAdv1.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adFiltrPanelAdv1.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adFiltrPanelAdv1.GridButton.ForeColor = System.Drawing.SystemColors.Control;
            this.adFiltrPanelAdv1.GridButton.Image = ((System.Drawing.Image)(resources.GetObject("adFiltrPanelAdv1.GridButton.Image")));
            this.adFiltrPanelAdv1.GridButton.Location = new System.Drawing.Point(3, 3);
            this.adFiltrPanelAdv1.GridButton.Name = "adGridButton1";
            this.adFiltrPanelAdv1.GridButton.Size = new System.Drawing.Size(42, 33);
            this.adFiltrPanelAdv1.GridButton.TabIndex = 0;
            this.adFiltrPanelAdv1.GridButton.Text = " ";
            this.adFiltrPanelAdv1.GridButton.TreeList = this.adXtraTreeList1;
            this.adFiltrPanelAdv1.GridButton.UseVisualStyleBackColor = true;
            this.adFiltrPanelAdv1.HasloWiki = null;
            this.adFiltrPanelAdv1.Licznik = true;
            this.adFiltrPanelAdv1.Location = new System.Drawing.Point(0, 0);
            this.adFiltrPanelAdv1.Margin = new System.Windows.Forms.Padding(0);
            this.adFiltrPanelAdv1.Name = "adFiltrPanelAdv1";
            this.adFiltrPanelAdv1.NapisFiltrów = "Lokalizacje";
            // 
            // 
            // 
            this.adFiltrPanelAdv1.Save.Dock = System.Windows.Forms.DockStyle.Right;
            this.adFiltrPanelAdv1.Save.Grid = null;
            this.adFiltrPanelAdv1.Save.Location = new System.Drawing.Point(54, 0);
            this.adFiltrPanelAdv1.Save.Margin = new System.Windows.Forms.Padding(0);
            this.adFiltrPanelAdv1.Save.Name = "adSave1";
            this.adFiltrPanelAdv1.Save.Size = new System.Drawing.Size(23, 25);
            this.adFiltrPanelAdv1.Save.TabIndex = 16;
            this.adFiltrPanelAdv1.Size = new System.Drawing.Size(927, 40);
            this.adFiltrPanelAdv1.SufixUkladu = "";
            this.adFiltrPanelAdv1.TabIndex = 2;
            this.adFiltrPanelAdv1.ZamienFiltry = false;
            this.adFiltrPanelAdv1.ZapisFiltrow = true;
            this.adFiltrPanelAdv1.ZaladujListe += new System.EventHandler(this.adFiltrPanelAdv1_ZaladujListe);
            // 
            // Z_Lokalizacje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Z_Lokalizacje";
            this.Size = new System.Drawing.Size(927, 546);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTreeList1)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
