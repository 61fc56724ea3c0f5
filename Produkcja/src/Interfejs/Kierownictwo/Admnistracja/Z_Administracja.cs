/*
 * Administracja_Przygotuj first stores the role and module map, then hides pages of the
 * administration tab control according to the licence type, the timekeeping-stamp setting and the
 * role. It then prepares the page that is currently selected. Each later tab change runs the same
 * handler, which passes the stored role and modules to the panel on the newly selected page. Pages
 * are therefore filled only when they are shown.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kierownictwo.HarmonogramFirmy;
using Produkcja.Interfejs.Kierownictwo.Pracownicy;
using Produkcja.Interfejs.Kierownictwo.StacjeRobocze;
using Produkcja.Interfejs.Kierownictwo.Uzytkownicy;
using Produkcja.Interfejs.Kierownictwo.Przerwy;
using Produkcja.Interfejs.Kierownictwo.Serwisanci;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja
{
    public partial class Z_Administracja : UserControl
    {
        /// <summary>
        /// Set only by Administracja_Przygotuj. If a tab changes before that call, this keeps the
        /// enum's default value.
        /// </summary>
        Rola rola;
        /// <summary>
        /// Handed unchanged to each child panel. It stays null until Administracja_Przygotuj runs.
        /// </summary>
        Dictionary<RodzajModulu, bool> moduly;

        public Z_Administracja()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The hiding rules add up: a page hidden by any check stays hidden, and nothing here shows
        /// a page again. Calling this a second time with a broader role does not bring back pages
        /// hidden by an earlier call.
        /// </summary>
        public void Administracja_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> _moduly)
        {
            rola = _rola;
            moduly = _moduly;

            // Under this licence kind, the Breaks, Module access and Permissions pages are removed
            // whatever the role.
            if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.SyncCen)
            {
                xtraTabPage5.PageVisible = false;
                xtraTabPage5.PageEnabled = false;

                xtraTabPage7.PageVisible = false;
                xtraTabPage7.PageEnabled = false;

                xtraTabPage10.PageVisible = false;
                xtraTabPage10.PageEnabled = false;
            }
            // The Stamps page depends on a staff setting, not on the role. A Brygadzista loses it
            // below anyway.
            if (!Ustawienia.Handler.ParametryKadr.Stemple)
            {
                xtraTabPage11.PageVisible = false;
                xtraTabPage11.PageEnabled = false;
            }

            // Only the Serwisant role sees the service tools page.
            if (rola != Rola.Serwisant)
            {
                xtraTabPage8.PageVisible = false;
                xtraTabPage8.PageEnabled = false;
            }

            // A Kierownik keeps the Employees, Workstations, Breaks, Notes, Schedules, Permissions
            // and Stamps pages.
            if (rola == Rola.Kierownik)
            {
                xtraTabPage2.PageVisible = false;
                xtraTabPage2.PageEnabled = false;

                xtraTabPage7.PageVisible = false;
                xtraTabPage7.PageEnabled = false;

                xtraTabPage3.PageVisible = false;
                xtraTabPage3.PageEnabled = false;
                
                xtraTabPage9.PageVisible = false;
                xtraTabPage9.PageEnabled = false;
            }

            // A Brygadzista loses most pages: those left are Employees, Workstations, Notes and
            // Permissions (unless the licence hid Permissions).
            if (rola == Rola.Brygadzista)
            {
                xtraTabPage1.PageVisible = false;
                xtraTabPage1.PageEnabled = false;

                xtraTabPage2.PageVisible = false;
                xtraTabPage2.PageEnabled = false;

                xtraTabPage7.PageVisible = false;
                xtraTabPage7.PageEnabled = false;

                xtraTabPage3.PageVisible = false;
                xtraTabPage3.PageEnabled = false;

                xtraTabPage5.PageVisible = false;
                xtraTabPage5.PageEnabled = false;

                xtraTabPage9.PageVisible = false;
                xtraTabPage9.PageEnabled = false;

                xtraTabPage11.PageVisible = false;
                xtraTabPage11.PageEnabled = false;
            }
            // An Analityk loses only the Settings page, besides the Serwisant-only page above.
            if (rola == Rola.Analityk)
            {
                xtraTabPage9.PageVisible = false;
                xtraTabPage9.PageEnabled = false;
            }

            // Called directly so the page already selected (Users, by the designer's setup) is
            // prepared with the new role. The handler reads neither argument, so the nulls are
            // harmless.
            xtraTabControl1_SelectedPageChanged(null, null);
        }

        /// <summary>
        /// Each branch tests a different page, so at most one child is prepared per call. Returning
        /// to a page prepares it again.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2) z_Uzytkownicy1.Uzytkownicy_Przygotuj(rola, moduly);
            if (xtraTabControl1.SelectedTabPage == xtraTabPage7) z_Modularze1.Uzytkownicy_Przygotuj(rola, moduly);
            if (xtraTabControl1.SelectedTabPage == xtraTabPage3) z_Serwisanci1.Serwisanci_Przygotuj(rola, moduly);
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1) z_HarmonogramFirmy1.HarmonogramFirmy_Przygotuj(rola,moduly);
            if (xtraTabControl1.SelectedTabPage == xtraTabPage4) z_StacjeRobocze1.StacjeRobocze_Przygotuj(rola, moduly);
            if (xtraTabControl1.SelectedTabPage == xtraTabPage5) z_Przerwy1.Przerwy_Przygotuj(rola, moduly);
            if (xtraTabControl1.SelectedTabPage == xtraTabPage6) z_Pracownicy1.Pracownicy_Przygotuj(rola, moduly);
            if (xtraTabControl1.SelectedTabPage == xtraTabPage8) z_Serwis1.Serwis_Przygotuj(rola, moduly);
            if (xtraTabControl1.SelectedTabPage == xtraTabPage9) z_Ustawienia1.Ustawiania_Przygotuj(rola, moduly);
            if (xtraTabControl1.SelectedTabPage == xtraTabPage10) z_Uprawnienia1.Uprawnienia_Przygotuj(rola, moduly);
            if (xtraTabControl1.SelectedTabPage == xtraTabPage11) z_Stemple1.Stemple_Przygotuj(rola, moduly);
            if (xtraTabControl1.SelectedTabPage == xtraTabPage12) z_NotatkiPracownika1.Notatki_Przygotuj(rola, moduly);
        }
    }
}
