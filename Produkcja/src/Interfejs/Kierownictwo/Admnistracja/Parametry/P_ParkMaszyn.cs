using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    /// <summary>
    /// Strona parametrów modułu "Park maszyn". Moduł nie ma jeszcze własnych parametrów w ustawieniach
    /// programu, więc strona tylko to opisuje.
    /// </summary>
    public partial class P_ParkMaszyn : UserControl
    {
        public P_ParkMaszyn()
        {
            InitializeComponent();
        }

        public void Przygotuj()
        {
            f_opis.Text = "Moduł \"Park maszyn\" nie ma parametrów do ustawienia w tej wersji programu.";
        }
    }
}
