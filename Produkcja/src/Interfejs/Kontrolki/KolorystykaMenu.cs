/*
 * Menu colour schemes numbered 1 to 8, then 10 and 100. Values 0 and 9 are unnamed, so a default
 * value matches no member.
 */
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Pracownicza;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kontrolki
{
    public enum KolorystykaMenu
    {
        Szefostwo = 1,
        Kierownictwo = 2,
        Technolodzy = 3,
        Brygadzisci = 4,
        Analityka = 5,
        Magazynierzy = 6,
        Handlowcy = 7,
        Logistycy = 8,
        Serwiasnci = 10,
        Wyszarzony = 100
    }
}
