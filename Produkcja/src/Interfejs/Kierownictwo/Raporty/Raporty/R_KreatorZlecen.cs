/*
 * Keeps display data for the order-creator simulation report as four public static fields: an
 * image, a title, a description and a help key.
 */
using adKontrolki;
using adWspolne;
using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public static class R_KreatorZlecen
    {
        /// <summary>
        /// Loaded from the project resources by the static initializer, before the first static
        /// field is read.
        /// </summary>
        public static System.Drawing.Image Obrazek = Produkcja.Properties.Resources.kreator;
        public static string Naglowek = "Kreator Zleceń produkcyjnych";
        public static string Opis = "Symulacja kreatora Zleceń produkcyjnych";
        public static string HasloPomocy = "Raport_kreator_zlecen_produkcyjnych";
    }
}
