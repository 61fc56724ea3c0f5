/*
 * Shows workers in a grid and lets the user add or edit them through the F_Pracownik2 popup,
 * reloading the list only when the popup returns OK. Pracownicy_Przygotuj must be called after
 * construction. It creates the data buffers, calls the tab-change handler directly, stores the
 * role and then hides or locks tabs and buttons based on role, licence and settings. The add
 * button, edit button and grid double-click all open the same popup and refresh the grid the same
 * way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Produkcja.UstawieniaProdukcja;
using tordeTo;
using System.Linq;

namespace Produkcja.Interfejs.Kierownictwo.Pracownicy
{
    public partial class Z_Pracownicy : UserControl
    {
        /// <summary>
        /// Built in Pracownicy_Przygotuj from the production, warehouse and HR databases, and null
        /// until then.
        /// </summary>
        private adBazaProdukcja.Encje._Buffor buffor;
        /// <summary>
        /// Created from the HR database in Pracownicy_Przygotuj.
        /// </summary>
        private IBufforERP bufforGT;
        private bool widokPodsawowy;
        /// <summary>
        /// Set by Pracownicy_Przygotuj; until then it holds the enum default, which the row-click
        /// check reads.
        /// </summary>
        private adBazaProdukcja.Encje.Rola rola;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private DevExpress.XtraEditors.SimpleButton f_Pr_edytuj;
        private DevExpress.XtraEditors.SimpleButton f_Pr_dodaj;
        private adKontrolki.adGrupa groupControl6;
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
        private DevExpress.XtraEditors.SimpleButton f_wylaczAutostart;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Produkcja.Interfejs.Kierownictwo.Stanowiska.StanowiskaTreeList f_obszary;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private adKontrolkiADVv2.adGridSchemeAdv adGridSchemeAdv1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.SimpleButton f_Ze_edytuj;
        private DevExpress.XtraEditors.SimpleButton f_Ze_dodaj;

        /// <summary>
        /// True hides the autostart button and false shows it. This setter and the piecework check
        /// in Pracownicy_Przygotuj both change the same visibility, so whichever runs last decides.
        /// </summary>
        public bool WidokPodstawowy { get { return widokPodsawowy; } set { if (value == true) f_wylaczAutostart.Visible = false; else f_wylaczAutostart.Visible = true; widokPodsawowy = value; } }

        private System.ComponentModel.IContainer components = null;

        public Z_Pracownicy()
        {
            InitializeComponent();
        }

        public void Pracownicy_Przygotuj(adBazaProdukcja.Encje.Rola _rola, Dictionary<adBazaProdukcja.Encje.RodzajModulu, bool> moduly)
        {
            buffor = new adBazaProdukcja.Encje._Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            bufforGT = Program.BazaKadry.NowyBuffor(Program.BazaKadry);
            // Called with null sender and arguments, so the handler must not use them; it runs
            // before rola is assigned.
            this.xtraTabControl1_SelectedPageChanged(null, null);

            rola = _rola;
            #region Kontrola uprawnién
            // Analityk can only view: autostart, add and edit are locked on both
            // tabs.
            if (rola == adBazaProdukcja.Encje.Rola.Analityk)
            {
                f_wylaczAutostart.Enabled = false;
                f_Pr_dodaj.Enabled = false;
                f_Pr_edytuj.Enabled = false;

                f_Ze_dodaj.Enabled = false;
                f_Ze_edytuj.Enabled = false;
            }
            #endregion
            // With the basic trade licence the second tab is both disabled and hidden, not just
            // greyed out.
            if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.PodstawaTrejd)
            {
                xtraTabPage2.PageEnabled = false;
                xtraTabPage2.PageVisible = false;
            }
            // The third tab is offered only when shared workstations are switched on in the HR
            // parameters.
            if (Ustawienia.Handler.ParametryKadr.StanowiskaWspoldzielone == false)
            {
                xtraTabPage3.PageEnabled = false;
                xtraTabPage3.PageVisible = false;
            }

            // Jeżeli w kontrolce xtraTabControl1 zostanie ustawiona tylko jedna karta wówczas nagłówek xtraTabControl1 zostanie ukryty
            if (((IEnumerable<DevExpress.XtraTab.XtraTabPage>)xtraTabControl1.TabPages).Count(p => p.PageVisible) <= 1) xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

            // Piecework-only allocation hides autostart even if WidokPodstawowy was set to false
            // earlier; setting WidokPodstawowy to false later shows it again.
            if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == Produkcja.UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe)
            {
                f_wylaczAutostart.Visible = false;
            }
        }

        #region Button-y
        private void f_Pr_dodaj_Click(object sender, EventArgs e)
        {//dodawanie PRACOWNIKa
            // False opens the popup for a new worker; the click's sender and arguments are passed
            // on to the reload.
            if (F_Pracownik2.PopUp(false) == DialogResult.OK)
                adGridScheme1_ZaladujListe(sender, e);
        }

        private void f_Pr_edytuj_Click(object sender, EventArgs e)
        {//edytowanie PRACOWNIKA
            try
            {
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    // Only the first handle from GetSelectedRows is edited. Column zero of the
                    // underlying DataRow must hold a Pracownik entity, whose Id is passed to the
                    // popup.
                    DataRowView row = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    if (F_Pracownik2.PopUp(((adBazaProdukcja.Encje.Pracownik)row.Row.ItemArray[0]).Id) == DialogResult.OK)
                        adGridScheme1_ZaladujListe(sender, e);
                }
            }
            catch
            {
                // Any exception, such as a failed cast of column zero, ends the handler with the
                // grid left as it was.
                return;
            }
        }

        private void adGridScheme1_GridView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            try
            {
                // Double-click editing is blocked separately for Analityk, because
                // disabling the buttons does not stop grid clicks.
                if (rola != adBazaProdukcja.Encje.Rola.Analityk)
                {
                    // A single click only selects the row; the popup opens only when Clicks equals
                    // 2.
                    if (e.Clicks == 2)
                    {
                        // Uses the clicked row handle rather than the selection, so the row under
                        // the cursor is the one edited.
                        DataRowView row = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
                        if (F_Pracownik2.PopUp(((adBazaProdukcja.Encje.Pracownik)row.Row.ItemArray[0]).Id) == DialogResult.OK)
                            adGridScheme1_ZaladujListe(sender, e);
                    }
                }
            }
            catch { }
        }
        #endregion
    }
}
