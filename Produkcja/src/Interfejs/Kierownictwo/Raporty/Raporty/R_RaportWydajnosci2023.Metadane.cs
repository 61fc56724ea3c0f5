/*
 * Holds static values for the R_RaportWydajnosci2023 control: an image from the project resources
 * and three text strings.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_RaportWydajnosci2023 : UserControl
    {
        /// <summary>
        /// These are static, so they can be read without creating the control, and they are not
        /// readonly, so any code can reassign them.
        /// </summary>
        public static Image Obrazek = Properties.Resources.registry_editor;

        public static string Naglowek = "Raport wydajności pracowników v2023";

        public static string Opis = "Raport wydajności pracowników - wersja lipiec 2023.";

        public static string HasloPomocy = "Raport_wydajnosci_pracownikow";
    }
}
