/*
 * Hosts ten parameter panels, one per tab, inside a tab control, and prepares each panel only when
 * its tab becomes selected. Ustawiania_Przygotuj must be called after construction: it stores the
 * role, prepares the tab that is selected at that point, then hides and disables the tabs whose
 * module licence is missing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adKontrolki;
using adLicencja;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja
{
    public partial class Z_Parametry : UserControl
    {
        /// <summary>
        /// Role handed in by Ustawiania_Przygotuj; it stays null until that method runs.
        /// </summary>
        private Rola rola;
        public Z_Parametry()
        {
            InitializeComponent();
        }

        public void Ustawiania_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> moduly)
        {
            rola = _rola;
            // The handler ignores its sender and event arguments, so nulls are enough to prepare
            // the currently selected page, which after InitializeComponent is the general
            // parameters tab.
            xtraTabControl1_SelectedPageChanged(null, null);

            // Each check reads the licence flag for one module, and a false flag both disables and
            // hides that module's tab. The general tab has no check and always stays shown.
            if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ProdukcjaModulMontaz]) { xtraTabPage2.PageEnabled = false; this.xtraTabPage2.PageVisible = false; }
            if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ProdukcjaModulTechnologie]) { xtraTabPage3.PageEnabled = false; this.xtraTabPage3.PageVisible = false; }
            if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ProdukcjaModulKadry]) { xtraTabPage4.PageEnabled = false; this.xtraTabPage4.PageVisible = false; }
            if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ProdukcjaModulSprzedaz]) { xtraTabPage5.PageEnabled = false; this.xtraTabPage5.PageVisible = false; }
            if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ProdukcjaModulZaopatrzenie]) { xtraTabPage6.PageEnabled = false; this.xtraTabPage6.PageVisible = false; }
            // Without its licence, the documentation tab still stays shown when the licensed
            // company's NIP, with dashes and spaces removed, equals the fixed value below.
            if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ProdukcjaModulDokumentacja] && (Ustawienia.Handler.Licencja_Firma.NIP.Replace("-", "").Replace(" ", "").Trim() != "1111111111")) { xtraTabPage7.PageEnabled = false; this.xtraTabPage7.PageVisible = false; }
            if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ProdukcjaModulParkMaszyn]) { xtraTabPage8.PageEnabled = false; this.xtraTabPage8.PageVisible = false; }
            if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ProdukcjaModulPowiadomienia]) { xtraTabPage9.PageEnabled = false; this.xtraTabPage9.PageVisible = false; }
            if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ProdukcjaModulKolektory]) { xtraTabPage10.PageEnabled = false; this.xtraTabPage10.PageVisible = false; }
        }

        /// <summary>
        /// At most one branch matches the selected page, so only that panel's Przygotuj runs, and
        /// it runs again each time the user returns to that tab.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {

            if (xtraTabControl1.SelectedTabPage == xtraTabPage1) p_Ogolne1.Przygotuj();
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2) p_Montazysta1.Przygotuj();
            if (xtraTabControl1.SelectedTabPage == xtraTabPage3) p_Technolog1.Przygotuj();
            if (xtraTabControl1.SelectedTabPage == xtraTabPage4) p_Kadr1.Przygotuj();
            if (xtraTabControl1.SelectedTabPage == xtraTabPage5) p_Handlowy1.Przygotuj();
            if (xtraTabControl1.SelectedTabPage == xtraTabPage6) p_Zaopatrzenie1.Przygotuj();
            if (xtraTabControl1.SelectedTabPage == xtraTabPage7) p_BibliotekaDokumentow1.Przygotuj();
            if (xtraTabControl1.SelectedTabPage == xtraTabPage8) p_ParkMaszyn1.Przygotuj();
            if (xtraTabControl1.SelectedTabPage == xtraTabPage9) p_SystemPowiadomien1.Przygotuj();
            if (xtraTabControl1.SelectedTabPage == xtraTabPage10) p_Kolektory1.Przygotuj();

        }
    }
}
