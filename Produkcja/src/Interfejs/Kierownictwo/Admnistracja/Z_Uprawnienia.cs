/*
 * Shows a role's access rights on five tabs, each holding its own panel. Uprawnienia_Przygotuj
 * stores the role and module dictionary in fields and then hides tabs that general settings or the
 * license rule out. The tab-change handler reads those fields and prepares only the panel on the
 * selected tab, on every switch. Uprawnienia_Przygotuj must run before the user changes tabs,
 * since until then both fields are null.
 */
using adBazaProdukcja.Encje;
using DevExpress.XtraTab;
using System.Collections.Generic;
using System.Windows.Forms;
using adLicencja;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja
{
    public partial class Z_Uprawnienia : UserControl
    {
        #region .:: Zmienne ::.

        /// <summary>
        /// Kept so the tab-change handler can pass the same role to whichever panel is opened
        /// later.
        /// </summary>
        Rola rola;
        Dictionary<RodzajModulu, bool> moduly;

        #endregion

        #region .:: Konstruktor ::.

        /// <summary>
        /// Kontrolka podglądu dostępności modułów
        /// </summary>
        public Z_Uprawnienia()
        {
            InitializeComponent();
        }

        #endregion

        #region .:: Publiczne Metody ::.

        /// <summary>
        /// Metoda przygotowuje uprawnienia do wyświetlenia
        /// </summary>
        /// <param name="_rola">Rola</param>
        /// <param name="_moduly">Słownik z modułami</param>
        public void Uprawnienia_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> _moduly)
        {
            rola = _rola;
            moduly = _moduly;

            #region Włączanie / wyłączanie zakładek na podstawie uprawnień

            // Fills the tab that is already selected, because no page-change event fires for it;
            // the handler ignores sender and arguments, so nulls are harmless.
            xtraTabControl1_SelectedPageChanged(null, null);
            // The brigade-leader tab is both disabled and hidden when the general setting turns
            // that access off.
            if (!Ustawienia.Handler.ParametryOgolne.DostepBrygadzistowDoWynikowProdukcji)
            {
                xtraTabPage2.PageEnabled = false;
                xtraTabPage2.PageVisible = false;
            }

            #endregion
            #region Magazyniery

            // The warehouse tab is dropped when the mobile warehouse license is not held.
            if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.MobilniMagazynierzy])
            {
                xtraTabPage4.PageVisible = false;
                xtraTabPage4.PageEnabled = false;
            }

            #endregion
        }

        #endregion

        #region xtraTabControl1_SelectedPageChanged

        /// <summary>
        /// Metoda odpowiedzialna za zmianę TAB-ów przełącznika modułów
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // The checks are independent, and at most one matches the single selected page.
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
                p_DostepDoRaportow1.DostepDoRaportow_Przygotuj(rola, moduly);

            if (xtraTabControl1.SelectedTabPage == xtraTabPage2)
                p_DostepDoWynikówProdukcji1.DostepyBrygadzistow_Przygotuj(rola, moduly);

            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
                p_DostepyKierownikow1.DostepyKierownikow_Przygotuj(rola, moduly);

            if (xtraTabControl1.SelectedTabPage == xtraTabPage4)
                p_DostepyMagazynierow1.DostepyMagazynierow_Przygotuj(rola, moduly);

            if (xtraTabControl1.SelectedTabPage == xtraTabPage5)
                p_DostepDoECP1.DostepDoECP_Przygotuj(rola, moduly);
        }

        #endregion
    }
}
