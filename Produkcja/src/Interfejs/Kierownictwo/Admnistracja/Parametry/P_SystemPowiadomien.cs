using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    /// <summary>
    /// Strona parametrów modułu "System powiadomień". Moduł nie ma jeszcze własnych parametrów w ustawieniach
    /// programu, więc strona tylko to opisuje.
    /// </summary>
    public partial class P_SystemPowiadomien : UserControl
    {
        public P_SystemPowiadomien()
        {
            InitializeComponent();
        }

        public void Przygotuj()
        {
            f_opis.Text = "Moduł \"System powiadomień\" nie ma parametrów do ustawienia w tej wersji programu.";
        }
    }
}
