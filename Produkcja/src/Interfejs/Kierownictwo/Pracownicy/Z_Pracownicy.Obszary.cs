/*
 * Three handlers for the employee management control. One turns off the morning autostart for the
 * selected employee. One reloads whichever tab becomes visible. One rebuilds the area tree, which
 * groups active employees under each area recommended for them on the server's current date and
 * shows a wait form while it loads. An employee with several recommended areas appears under each
 * of them, and those with none go under a separate node.
 */
using System;
using System.Linq;

namespace Produkcja.Interfejs.Kierownictwo.Pracownicy
{
    partial class Z_Pracownicy
    {
        /// <summary>
        /// For the employee in the first selected row, sets AutoPauza to false on each assignment
        /// returned and saves only that flag. Afterwards the employee list is reloaded, whatever
        /// the outcome.
        /// </summary>
        private void f_wylaczAutostart_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    System.Data.DataRowView w = (System.Data.DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    // Column 0 of the employee grid holds the Pracownik entity.
                    adBazaProdukcja.Encje.Pracownik p = (adBazaProdukcja.Encje.Pracownik)w.Row.ItemArray[0];

                    adBazaProdukcja.Encje.Przydział[] pp;
                    // The call gets the employee id, the status Spauzowane and true. A false
                    // return is reported as a database error, and an empty array means there is no
                    // autostart to turn off.
                    if (adBazaProdukcja.Encje.Przydział.Wczytaj_WgIdPracownikaStatusAutoPauza(out pp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, p.Id, adBazaProdukcja.Encje.StatusPrzydzialu.Spauzowane, true))
                    {
                        if (pp.Count() > 0)
                        {
                            foreach (adBazaProdukcja.Encje.Przydział prz in pp)
                            {
                                prz.AutoPauza = false;
                                prz.ZapiszTylkoAutopauza(Program.BazaProdukcji);
                            }
                            System.Windows.Forms.MessageBox.Show("Poranny autostart pracownika został wyłączony", "Wyłączaenie autostartu", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                        else
                            System.Windows.Forms.MessageBox.Show("Ten pracownik nie ma włączonego porannego autostartu", "Wyłączaenie autostartu", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                    else
                        System.Windows.Forms.MessageBox.Show("Błąd wczytywania danych z bazy", "Błąd bazy", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                    adGridScheme1_ZaladujListe(sender, e);
                }
            }
            catch { }
        }

        /// <summary>
        /// A tab is loaded only when it is selected, so switching back to it reads its data from
        /// the database again.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
            {
                adGridScheme1_ZaladujListe(null, null);
            }
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2)
            {
                Obszary_OdswiezListe();
            }
            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
            {
                adGridSchemeAdv1_ZaladujListe(null, null);
            }
        }

        public void Obszary_OdswiezListe()
        {
            buffor.WyczyscBufory(false, false);

            Tuple<int, string>[] obszary;
            adBazaProdukcja.Encje.Pracownik[] wszyscy;
            try
            {
                // Closes any wait form that is already open before showing a new one. Errors from
                // the wait form are swallowed so they cannot stop the refresh.
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }

                System.Type sfType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, sfType, false, false);
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Odświeżanie listy pracowników");
            }
            catch { }

            f_obszary.Nodes.Clear();

            adBazaProdukcja.Encje.PracownikObszar.WczytajWszystkieObszary(out obszary, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            adBazaProdukcja.Encje.Pracownik.Wczytaj_Wszystkie(out wszyscy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);
            // Only active employees go into the tree.
            wszyscy = wszyscy.Where(p => p.Aktywny).ToArray();

            f_obszary.Nodes.Clear();

            foreach (Tuple<int, string> obsz in obszary)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = f_obszary.Nodes.Add(obsz.Item2, "");
                // An employee belongs under an area when a recommended area's CechaTowaru_Id
                // equals the area's Item1. CzasSerwera is called again inside the filter, once per
                // employee for each area.
                foreach (adBazaProdukcja.Encje.Pracownik pr in wszyscy.Where(p => p.ObszaryNaDzien(Program.BazaProdukcji.CzasSerwera(false), adBazaProdukcja.Encje.RodzajObszaru.Zalecany).Where(o => o.CechaTowaru_Id == obsz.Item1).Count() > 0))
                {
                    node.Nodes.Add(pr.ToString(), "");
                }
            }

            // The fallback node is added only when at least one active employee has no recommended
            // area on that date, so it never appears empty.
            if (wszyscy.Where(p => p.ObszaryNaDzien(Program.BazaProdukcji.CzasSerwera(false), adBazaProdukcja.Encje.RodzajObszaru.Zalecany).Count() == 0).Count() > 0)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = f_obszary.Nodes.Add("(brak obszaru)", "");
                foreach (adBazaProdukcja.Encje.Pracownik pr in wszyscy.Where(p => p.ObszaryNaDzien(Program.BazaProdukcji.CzasSerwera(false), adBazaProdukcja.Encje.RodzajObszaru.Zalecany).Count() == 0))
                {
                    node.Nodes.Add(pr.ToString(), "");
                }
            }
            f_obszary.ExpandAll();
            // Closes the wait form opened above once the tree has been built and expanded.
            try
            {
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
            }
            catch { }
        }
    }
}
