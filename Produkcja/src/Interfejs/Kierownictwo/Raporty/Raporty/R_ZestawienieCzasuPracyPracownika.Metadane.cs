/*
 * Static display metadata for a report control (image, Polish heading, description and help key),
 * readable without creating the control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_ZestawienieCzasuPracyPracownika : UserControl
    {
        /// <summary>
        /// Loaded once from resources when the type is initialised, so every reader shares one
        /// image.
        /// </summary>
        public static Image Obrazek = Properties.Resources.combo1;
        public static string Naglowek = "Zestawienie czasów pracy pracownika";
        public static string Opis = "Szczegółowe zestawienie czasów pracy normowanej i nienormowanej pracownika z uwzględnieniem postojów w produkcji.";
        /// <summary>
        /// Matches the heading with underscores in place of spaces.
        /// </summary>
        public static string HasloPomocy = "Zestawienie_czasów_pracy_pracownika";
    }
}
