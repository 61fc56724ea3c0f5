using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    /// <summary>
    /// Strona parametrów modułu "Kolektory danych". Moduł nie ma jeszcze własnych parametrów w ustawieniach
    /// programu, więc strona tylko to opisuje.
    /// </summary>
    public partial class P_Kolektory : UserControl
    {
        public P_Kolektory()
        {
            InitializeComponent();
        }

        public void Przygotuj()
        {
            f_opis.Text = "Moduł \"Kolektory danych\" nie ma parametrów do ustawienia w tej wersji programu.";
        }
    }
}
