/*
 * Runs a "montaż kaskadowy" (cascade assembly) dialog for one kit product. The static PopUp builds
 * the form, fills the price-level, two warehouse, category and kind lists, and shows it modally.
 * Change handlers enable the run button only once a quantity, a price level and both warehouses
 * are chosen, and a tab change draws the kit's component tree on demand. The run button validates
 * the input, switches the slider to a log list, starts the ERP connection for the configured ERP
 * kind, calls Kompletuj and, if that fails, offers to roll back the assemblies collected in
 * montaze, newest first. The Subiekt GT and Navireo handlers are closed at the end of that same
 * click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;
using Produkcja.SferaSubiekt;
using MontazystaZalneTec;
using MontazystaZalneTec.Baza.Encje;
using DevExpress.XtraReports.UI;
using tordeTo.Encje;
using adKontrolki.GridScheme;
using DevExpress.XtraTreeList.Nodes;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    public partial class F_Kaskadowy : Form
    {
        /// <summary>
        /// User set by PopUp: its Dostepne_Magazyny fill both warehouse lists, and it is passed to
        /// the Subiekt GT and Navireo start-up calls.
        /// </summary>
        private IUzytkownikERP user;
        /// <summary>
        /// Kit product set by PopUp before the dialog is shown. Its symbol, name and unit go into
        /// the header, it is the root of the component tree, and it is passed to Kompletuj.
        /// </summary>
        private ITowarERP tenKomplet;
        private adKontrolki.adSliderPanel adSliderPanel1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adXtraTabControl adXtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private adKontrolki.adGrupa adGrupa1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private adKontrolki.Layout.adPoleList f_poziomyCen2;
        private adKontrolki.Layout.adPoleText2 f_nazwa2;
        private adKontrolki.Layout.adPoleText2 f_symbol2;
        private adKontrolki.Layout.adPoleText2 f_uwagi2;
        private adKontrolki.Layout.adPoleCheckBox f_pokazDokumenty;
        private adKontrolki.Layout.adPoleList f_magazyn2;
        private adKontrolki.Layout.adPoleNumeric f_ilosc;
        private adLabel f_jm;
        private adKontrolki.Layout.adPoleCheckBox f_zKodemDostaw;
        private adKontrolki.Layout.adPoleList f_rodzaj;
        private adKontrolki.Layout.adPoleCheckBox f_uslugi;
        private adKontrolki.Layout.adPoleText2 f_kodDostawy;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.TabPage tabPage2;
        private adKontrolki.Layout.adPoleList f_magazyn1;
        private adKontrolki.adGrupa adGrupa2;
        private DevExpress.XtraTreeList.TreeList f_tree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.adGrupa adGrupa3;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private adKontrolki.Layout.adPoleList f_kategoriaRW;
        private adKontrolki.Layout.adPoleList f_kategoriaPW;
        private adKontrolki.Layout.adPoleCheckBox f_zapasy;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.SimpleButton f_wykonaj;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.SimpleButton button1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private adKontrolki.Layout.adPoleNumeric f_rozbijIlosc;
        private adKontrolki.Layout.adPoleCheckBox f_rozbij;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        /// <summary>
        /// Reset to a new empty list just before each Kompletuj call. If Kompletuj fails and this
        /// list is not empty, its entries are offered for rollback.
        /// </summary>
        private List<MontazGT> montaze = null;


        public F_Kaskadowy()
        {
            InitializeComponent();         
         
        }


        /// <summary>
        /// Creates, fills and shows the dialog, and returns the ShowDialog result; the using block
        /// disposes the form afterwards. A mag1, mag2 or poziomC of 0 means no preselection, so
        /// that list stays on its "(wybierz)" placeholder, unless the saved PoziomCen setting
        /// matches a price level. The automtyczny flag sets the initial state of f_pokazDokumenty.
        /// </summary>
        public static DialogResult PopUp(ITowarERP _komplet, IUzytkownikERP _user,int mag1 = 0, int mag2 = 0,
                                         int poziomC = 0, bool automtyczny = true)
        {
            using (F_Kaskadowy okno = new F_Kaskadowy())
            {
                okno.tenKomplet = _komplet;
                okno.user = _user;
                okno.f_symbol2.Value = okno.tenKomplet.Symbol;
                okno.f_nazwa2.Value = okno.tenKomplet.Nazwa;
                ((ComboBox) okno.f_poziomyCen2.ValueControl).Items.Clear();              
                // Filled through out parameters by the PobierzPoziomyCen and PobierzKategorie
                // calls below. The err text from either call is not shown to the user.
                IPoziomCenyERP[] poziomyCen;
                IKategoriaERP[] kategorie;
                string err;
                // The "(wybierz)" placeholder is added only when the load succeeds, so index 0 is
                // always the placeholder that the enabling checks and Waliduj test against.
                if (Program.BazaMagazyn.PoziomyCen.PobierzPoziomyCen(out poziomyCen,out err))
                {
                    ((ComboBox)okno.f_poziomyCen2.ValueControl).Items.Add("(wybierz)");
                    ((ComboBox)okno.f_poziomyCen2.ValueControl).SelectedIndex = 0;
                    // Both the saved PoziomCen setting and the poziomC argument can select an
                    // item, and the later match in list order wins. Example: the setting matches
                    // item 2 and poziomC matches item 5, so item 5 ends up selected. If the
                    // matches come in the reverse order, the setting's item is selected instead.
                    foreach (var poziomCeny in poziomyCen)
                    {
                        ((ComboBox) okno.f_poziomyCen2.ValueControl).Items.Add(poziomCeny);
                        if (poziomCeny.Id == Ustawienia.Handler.ParametryMontazysta.PoziomCen)
                            ((ComboBox) okno.f_poziomyCen2.ValueControl).SelectedIndex = ((ComboBox) okno.f_poziomyCen2.ValueControl).Items.Count - 1;
                        if (poziomC != 0)
                        {
                            if (poziomCeny.Id == poziomC)
                                ((ComboBox)okno.f_poziomyCen2.ValueControl).SelectedIndex = ((ComboBox)okno.f_poziomyCen2.ValueControl).Items.Count - 1;
                        }
                    }                
                }
                   ((ComboBox)okno.f_magazyn1.ValueControl).Items.Add("(wybierz)");
                ((ComboBox)okno.f_magazyn1.ValueControl).SelectedIndex = 0;
                // Warehouses are listed by Symbol. Item indices start at 1 because index 0 is the
                // placeholder, and the last item whose Id equals mag1 becomes selected.
                foreach (var mag in _user.Dostepne_Magazyny.OrderBy(x=>x.Symbol))
                {                 
                    ((ComboBox)okno.f_magazyn1.ValueControl).Items.Add(mag);
                    if (mag1 != 0)
                    {
                        if (mag.Id == mag1)
                            ((ComboBox)okno.f_magazyn1.ValueControl).SelectedIndex = ((ComboBox)okno.f_magazyn1.ValueControl).Items.Count - 1;
                    }
                }
                ((ComboBox)okno.f_magazyn2.ValueControl).Items.Add("(wybierz)");
                ((ComboBox)okno.f_magazyn2.ValueControl).SelectedIndex = 0;
                // Same filling as the first warehouse list, but driven by mag2.
                foreach (var mag in _user.Dostepne_Magazyny.OrderBy(x => x.Symbol))
                {                  
                    ((ComboBox)okno.f_magazyn2.ValueControl).Items.Add(mag);
                    if (mag2 != 0)
                    {
                        if (mag.Id == mag2)
                            ((ComboBox)okno.f_magazyn2.ValueControl).SelectedIndex = ((ComboBox)okno.f_magazyn2.ValueControl).Items.Count - 1;
                    }
                }
                // When PrzelicznikJm is 1 the base unit Jm is shown; any other value shows
                // JmPrzelicznika. The same rule labels each row of the component tree.
                okno.f_jm.Text = okno.tenKomplet.PrzelicznikJm == 1 ? okno.tenKomplet.Jm : okno.tenKomplet.JmPrzelicznika;
                okno.f_pokazDokumenty.ValueControl.Checked = automtyczny;
                okno.f_uslugi.ValueControl.Checked = Ustawienia.Handler.ParametryMontazysta.DoliczUslugi;
                ((ComboBox)okno.f_kategoriaRW.ValueControl).Items.Clear();
                ((ComboBox)okno.f_kategoriaPW.ValueControl).Items.Clear();
                // Both category lists start on "(domyślna)" and are sorted by their ToString text.
                // A category is preselected when its Id matches the saved KategoriaRW or
                // KategoriaPW setting.
                if (Program.BazaMagazyn.Kategorie.PobierzKategorie(out kategorie, out err))
                {
                    ((ComboBox)okno.f_kategoriaRW.ValueControl).Items.Add("(domyślna)");
                    ((ComboBox)okno.f_kategoriaRW.ValueControl).SelectedIndex = 0;
                    ((ComboBox)okno.f_kategoriaPW.ValueControl).Items.Add("(domyślna)");
                    ((ComboBox)okno.f_kategoriaPW.ValueControl).SelectedIndex = 0;
                    foreach (var kat in kategorie.OrderBy(x => x.ToString()))
                    {
                        ((ComboBox)okno.f_kategoriaRW.ValueControl).Items.Add(kat);
                        if (kat.Id == Ustawienia.Handler.ParametryMontazysta.KategoriaRW)
                            ((ComboBox)okno.f_kategoriaRW.ValueControl).SelectedIndex = ((ComboBox)okno.f_kategoriaRW.ValueControl).Items.Count - 1;

                        ((ComboBox)okno.f_kategoriaPW.ValueControl).Items.Add(kat);
                        if (kat.Id == Ustawienia.Handler.ParametryMontazysta.KategoriaPW)
                            ((ComboBox)okno.f_kategoriaPW.ValueControl).SelectedIndex = ((ComboBox)okno.f_kategoriaPW.ValueControl).Items.Count - 1;
                    }
                }
                okno.f_zapasy.ValueControl.Checked = false;
                ((ComboBox)okno.f_rodzaj.ValueControl).Items.Add(RodzajMontazu.Standardowy.ToString());
                ((ComboBox)okno.f_rodzaj.ValueControl).SelectedIndex = 0;
                // For Nexo the price level becomes read-only, and the enabling checks and Waliduj
                // then treat it as already chosen. The show-documents option is also forced on and
                // locked here.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
                {
                    // Setting the caption colour to black keeps the read-only label drawn like an
                    // editable one.
                    okno.f_poziomyCen2.ReadOnly = true;
                    okno.f_poziomyCen2.CaptionControl.ForeColor = Color.Black;
                    okno.f_pokazDokumenty.Value = true;
                    okno.f_pokazDokumenty.ReadOnly = true;
                }
                return okno.ShowDialog();
            }
        }

        private void F_Kaskadowy_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Redraws the three lists and the form, then disables itself, so each enabling of the
        /// timer causes exactly one redraw.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            f_poziomyCen2.ValueControl.Refresh();
            f_magazyn1.ValueControl.Refresh();
            f_magazyn2.ValueControl.Refresh();
            Refresh();
            timer1.Enabled = false;
        }


        /// <summary>
        /// The delivery-code field is editable only while the checkbox is set. f_wykonaj_Click also
        /// passes the code to Kompletuj only in that case, and null otherwise.
        /// </summary>
        private void f_zKodemDostaw_ValueControl_EditValueChanged(object sender, EventArgs e)
        {
            f_kodDostawy.Enabled = f_zKodemDostaw.Value;
        }

        private void f_ilosc_ValueControl_ValueChanged(object sender, EventArgs e)
        {
            // f_wykonaj is enabled only when the quantity is non-zero and the price level (unless
            // read-only) and both warehouses are past the "(wybierz)" entry at index 0. The same
            // check is repeated in the handlers below.
            if (f_ilosc.Value != 0 && (f_poziomyCen2.ReadOnly || f_poziomyCen2.ValueControl.SelectedIndex != 0) && f_magazyn1.ValueControl.SelectedIndex != 0 &&
                f_magazyn2.ValueControl.SelectedIndex != 0)
            {
                this.f_wykonaj.Enabled = true;
            }
            else
            {
                this.f_wykonaj.Enabled = false;
            }
        }

        /// <summary>
        /// Same enabling rule as the quantity handler, run again when the price level changes.
        /// </summary>
        private void f_poziomyCen2_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_ilosc.Value != 0 && (f_poziomyCen2.ReadOnly || f_poziomyCen2.ValueControl.SelectedIndex != 0) && f_magazyn1.ValueControl.SelectedIndex != 0 &&
                f_magazyn2.ValueControl.SelectedIndex != 0)
            {
                this.f_wykonaj.Enabled = true;
            }
            else
            {
                this.f_wykonaj.Enabled = false;
            }
        }

        /// <summary>
        /// Same enabling rule, run again when the first warehouse changes.
        /// </summary>
        private void f_magazyn1_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_ilosc.Value != 0 && (f_poziomyCen2.ReadOnly || f_poziomyCen2.ValueControl.SelectedIndex != 0) && f_magazyn1.ValueControl.SelectedIndex != 0 &&
                f_magazyn2.ValueControl.SelectedIndex != 0)
            {
                this.f_wykonaj.Enabled = true;
            }
            else
            {
                this.f_wykonaj.Enabled = false;
            }
        }
        /// <summary>
        /// On a modal form, setting DialogResult closes the dialog and makes ShowDialog in PopUp
        /// return Cancel.
        /// </summary>
        private void f_anuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Adds a tree node for k under rn, tags it with k, and then recurses into each entry of
        /// k.Skladniki with k as the new parent o. The shown quantity is iloscS times k's unit
        /// factor divided by the parent's factor, where the root has no parent and uses 1. Example:
        /// a parent factor of 2, a component Ilosc of 4 and a component factor of 1 give 1/2 * 4 *
        /// 1, shown as "2.000".
        /// </summary>
        private void PokazTowar(ITowarERP k, ITowarERP o,decimal iloscK,decimal iloscS, DevExpress.XtraTreeList.TreeList tl, TreeListNode rn, bool glowny)
        {            
                var dr = tl.AppendNode(new[] { k.Symbol, k.Nazwa, ((decimal)(1/(o == null ? 1 : o.PrzelicznikJm))*iloscS * k.PrzelicznikJm).ToString("0.000"), k.PrzelicznikJm == 1 ? k.Jm : k.JmPrzelicznika}, rn);
                // A leaf and a node with components are tagged the same way; the only difference
                // is that the second branch descends further.
                if (k.Skladniki.Count() == 0)
                {
                    dr.Tag = k;
                }
                else
                {
                    dr.Tag = k;
                    foreach (var skl in k.Skladniki)
                    {
                        PokazTowar(skl.SkladnikKompletu,k ,((iloscK / (o == null ? 1 : o.PrzelicznikJm)) * iloscS * k.PrzelicznikJm), skl.Ilosc, tl, dr, false);
                    }
                }
           // This runs at the end of every recursive call, so the tree is refreshed and fully
           // expanded again after each added subtree.
           f_tree.Refresh();
            f_tree.ExpandAll();            
        }

        /// <summary>
        /// Builds the tree only while it is empty, so later tab switches reuse the nodes already
        /// drawn. The root kit is drawn with quantities of 1 and no parent.
        /// </summary>
        private void adXtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (this.f_tree.Nodes.Count == 0)
            {
                this.PokazTowar(this.tenKomplet, null,1,1, this.f_tree, null, true);               
            }

        }

        /// <summary>
        /// Returns false at the first failed check and marks that field's Error flag, clearing the
        /// flag when the field passes. The warehouses are not checked here, because the run button
        /// cannot be enabled until both are chosen.
        /// </summary>
        private bool Waliduj()
        {
            if (f_ilosc.Value == 0)
            {
                MessageBox.Show("Należy podać ilość", "Brak ilości", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_ilosc.Error = true;
                return false;
            }
            else
            {
                f_ilosc.Error = false;
            }
            // A read-only price level, as in Nexo mode, skips this check entirely.
            if (!f_poziomyCen2.ReadOnly && f_poziomyCen2.ValueControl.SelectedIndex == 0)
            {
                MessageBox.Show("Należy wybrać poziom ceny", "Brak poziomu ceny", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_poziomyCen2.Error = true;
                return false;
            }
            else
            {
                f_poziomyCen2.Error = false;
            }
            return true;
        }

        private void ZapiszUstawienia() { }

        /// <summary>
        /// All steps run on the UI thread. Application.DoEvents calls between the steps keep the
        /// log and wait form repainting during the long ERP calls.
        /// </summary>
        private void f_wykonaj_Click(object sender, EventArgs e)
        {
            if (!Waliduj())
                return;
            ZapiszUstawienia();
            // Disabling the tab control blocks changes to the options while the run is in
            // progress.
            adXtraTabControl1.Enabled = false;

            listBox1.Items.Clear();
            adSliderPanel1.SlideTo(1);
            adGrupa3.Enabled = true;
            button1.Visible = false;
            // Roughly one second of short sleeps while processing messages, which lets the slider
            // finish moving to the log panel before the blocking work begins.
            for (int i = 0; i < 100; i++)
            {
                Thread.Sleep(10);
                Application.DoEvents();
            }
            string err = "";
            // Only the handler or handlers for the configured ERP kind get a value. The others
            // stay null and are passed to Kompletuj and the rollback calls as they are.
            InsERT.Navireo ERP_Handler = null;
            InsERT.GT ERP_HandlerGT = null;
            InsERT.Subiekt ERP_HandlerSf = null;

            if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
            {
               
                    listBox1.Items.Add("Uruchamianie Subiekta GT");
                    Application.DoEvents();
                    // Scrolls the list so the newest entry is visible: TopIndex is the item count
                    // minus the number of visible rows plus 1, but never below 0. Example: 20
                    // items in a 160-pixel box with 16-pixel rows gives 20 - 10 + 1 = 11.
                    listBox1.TopIndex = Math.Max((listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1), 0);
                    try
                    {
                        // Closes any wait form still showing before opening a new one. Errors from
                        // the splash manager are swallowed, so the wait form is cosmetic and
                        // cannot stop the run.
                        if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                            SplashScreenManager.Default.CloseWaitForm();
                        Type formType = typeof(DemoWaitForm);
                        SplashScreenManager.ShowForm(this, formType, false, false);
                        SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                        SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                        Application.DoEvents();
                    }
                    catch
                    {
                    }

                    // If Subiekt GT fails to start, the wait form is closed, the error text is
                    // shown and the click ends before anything is assembled.
                    if (!Sfera.UruchomSfere(out err, out ERP_HandlerGT, out ERP_HandlerSf, -1, user, false))
                    {
                        try
                        {
                            try
                            {
                                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                                    SplashScreenManager.CloseForm();

                            }
                            catch
                            { }

                        }
                        catch { }

                        MessageBox.Show("Wystąpił błąd podczas montażu. " + err, "Błąd montażu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

            }
            if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
            {
               
                    listBox1.Items.Add("Uruchamianie Navireo");
                    Application.DoEvents();
                    listBox1.TopIndex = Math.Max((listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1), 0);
                    try
                    {
                        if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                            SplashScreenManager.Default.CloseWaitForm();
                        Type formType = typeof(DemoWaitForm);
                        SplashScreenManager.ShowForm(this, formType, false, false);
                        SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                        SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                        Application.DoEvents();
                    }
                    catch
                    {
                    }

                    // Navireo start-up follows the same pattern: on failure the wait form closes,
                    // the error is shown and the method returns.
                    if (!Sfera.UruchomNavireo(out err, out ERP_Handler, -1, user, false))
                    {
                        try
                        {
                            try
                            {
                                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                                    SplashScreenManager.CloseForm();

                            }
                            catch
                            { }

                        }
                        catch { }

                        MessageBox.Show("Wystąpił błąd podczas montażu. " + err, "Błąd montażu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
              

            }
            if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
            {
                listBox1.Items.Add("Uruchamianie Sfery Nexo");
                Application.DoEvents();
                listBox1.TopIndex = Math.Max((listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1), 0);
                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.Default.CloseWaitForm();
                    Type formType = typeof(DemoWaitForm);
                    SplashScreenManager.ShowForm(this, formType, false, false);
                    SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                    SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Sfery Nexo");
                    Application.DoEvents();
                }
                catch
                {
                }
                // The Nexo session is opened with the SQL connection details of the shared
                // BazaMagazyn and the selected user's GUID and plain password. Guid.Parse throws
                // if that GUID text is not a valid GUID.
                if (!ProdukcjaNX.SferaNX.UchwytNX(out err, Program.BazaMagazyn.BazaSQL.serwer, Program.BazaMagazyn.BazaSQL.baza
                                                                                          , Program.BazaMagazyn.BazaSQL.autentykcja, Program.BazaMagazyn.BazaSQL.user, Program.BazaMagazyn.BazaSQL.haslo,
                                                                                            Guid.Parse(Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT.GUID), Ustawienia.Handler.WybranyUżytkownik.HasloJawne, false, false))
                {
                    try
                    {
                        try
                        {
                            if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                                SplashScreenManager.CloseForm();

                        }
                        catch
                        { }

                    }
                    catch { }

                    MessageBox.Show("Wystąpił błąd podczas montażu. " + err, "Błąd montażu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Once any start-up has succeeded, the wait form is closed, so Kompletuj runs with
            // only the log list showing progress.
            try
            {
                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();

                }
                catch
                { }

            }
            catch { }
             montaze = new List<MontazGT>();
            // The third argument is the Nexo proxy, and it is passed for every ERP kind. Success
            // or failure of Kompletuj decides between a completion message and the rollback offer.
            if (Kompletuj(ERP_HandlerSf, ERP_Handler, ProdukcjaNX.SferaNX.proxy, true, tenKomplet, f_ilosc.Value, f_zKodemDostaw.Value ? f_kodDostawy.Value : null))
            {
                listBox1.Items.Add("Montaż kaskadowy zakończony");
                Application.DoEvents();
                listBox1.TopIndex = Math.Max((listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1), 0);
            }
            else
            {
                listBox1.Items.Add("Montaż kaskadowy przerwany");
                Application.DoEvents();
                listBox1.TopIndex = Math.Max((listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1), 0);
                // button1 appears only after a failed run, since it was hidden at the start of the
                // click.
                button1.Visible = true;
                // Rollback is offered only when Kompletuj has left entries in montaze and the user
                // answers Yes.
                if (montaze.Count > 0 &&
                    MessageBox.Show("Wycofać już powstałe montaże?", "Wycofnaie montaży", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Assemblies are removed in descending Id order, newest first. Nexo uses the
                    // overload that takes the assembly object and the proxy, while the other kinds
                    // pass the Id and the two handlers.
                    foreach (var montaz in montaze.OrderByDescending(x => x.Id))
                    {
                        bool wycofano = Ustawienia.Handler.RodzajERP == RodzajERP.Nexo
                            ? Montazysta.UsunWrazZDokumentami(montaz, Program.BazaMagazyn, ProdukcjaNX.SferaNX.proxy, true)
                            : Montazysta.UsunWrazZDokumentami(montaz.Id, Program.BazaMagazyn, ERP_Handler, ERP_HandlerSf, true);
                        string opis = montaz.Komplet.Symbol + "-" + montaz.Komplet.Symbol + " - " + montaz.DokumentRW_NrPelny + "-" + montaz.DokumentPW_NrPelny;
                        // A failed removal does not stop the loop; it is only reported in the log,
                        // and the remaining assemblies are still attempted.
                        listBox1.Items.Add((wycofano ? "Wycofano montaż " : "Nie udało się wycofać montażu ") + opis);
                        Application.DoEvents();
                        listBox1.TopIndex = Math.Max((listBox1.Items.Count - listBox1.ClientSize.Height / listBox1.ItemHeight + 1), 0);
                    }
                }
            }

            // The ERP handlers opened earlier in this click are closed here, after a success or a
            // rollback.
            if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
            {
                SferaCore.ZamknijSfere(ERP_HandlerGT, ERP_HandlerSf);
            }
            if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
            {
                SferaCore.ZamknijNavireo(ERP_Handler);

            }

        }


    }
}
