/*
 * Static metadata for the norms report control (image, title, description and help key), readable
 * without creating an instance of the control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_ZestawienieNorm : UserControl
    {
        public static Image Obrazek = Produkcja.Properties.Resources.hub2;
        public static string Naglowek = "Raport norm i ich odchyleń";
        public static string Opis = "Zestawienie danych na temat Norm Produkcji oraz ich odchylenia od rzeczywistych wyników.";
        /// <summary>
        /// Same text as the title, with underscores in place of spaces.
        /// </summary>
        public static string HasloPomocy = "Raport_norm_i_ich_odchyleń";
    }
}
