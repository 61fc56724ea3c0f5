/*
 * Adds four public static fields to the partial R_RaportWydajnosci user control, giving the
 * employee efficiency report an image, a title, a description and a help key.
 */
using adWspolne;
using adBazaProdukcja;

using adKontrolki;
using DevExpress.XtraBars;

using DevExpress.XtraEditors;
using adKontrolki.GridScheme;
using adBazaProdukcja.Encje;
using DevExpress.XtraScheduler;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_RaportWydajnosci : System.Windows.Forms.UserControl
    {
        //Metadane dla datapitsu
        public static System.Drawing.Image Obrazek = Produkcja.Properties.Resources.registry_editor;
        public static string Naglowek = "Raport wydajności pracowników v2021";
        public static string Opis = "Raport wydajności pracowników - wersja grudzień 2021.";
        /// <summary>
        /// These fields are static, so other code can read them without creating an instance of the
        /// control.
        /// </summary>
        public static string HasloPomocy = "Raport_wydajnosci_pracownikow";
    }
}
