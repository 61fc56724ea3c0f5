using System.Collections.Generic;
using System.Windows.Forms;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    /// <summary>
    /// Moduł "Asortyment i magazyn" głównego okna: zakładki towarów, magazynu, lokalizacji WMS,
    /// inwentaryzacji i montażowni. Każda zakładka jest przygotowywana przy jej wybraniu.
    /// </summary>
    public partial class Z_Asortyment : UserControl
    {
        Rola rola;
        Dictionary<RodzajModulu, bool> moduly;

        public Z_Asortyment()
        {
            InitializeComponent();
        }

        public void Asortyment_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> _moduly)
        {
            rola = _rola;
            moduly = _moduly;

            // SelectedPageChanged fires only when the selection changes, so the page shown at
            // start is prepared here.
            xtraTabControl1_SelectedPageChanged(null, null);
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1) z_Towary1.Towary_Przygotuj(rola, moduly);
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2) z_Magazyn1.Magazyn_Przygotuj(rola, moduly);
            if (xtraTabControl1.SelectedTabPage == xtraTabPage3) z_Lokalizacje1.Lokalizacje_Przygotuj(rola, moduly);
            if (xtraTabControl1.SelectedTabPage == xtraTabPage4) z_Inwentaryzacje1.Inwentaryzacje_Przygotuj(rola, moduly);
            if (xtraTabControl1.SelectedTabPage == xtraTabPage5) z_Montazownia1.Montazownia_Przygotuj(rola, moduly);
        }
    }
}
