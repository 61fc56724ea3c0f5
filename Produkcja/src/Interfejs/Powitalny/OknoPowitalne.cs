/*
 * Welcome-window kinds are numbered from 1 and welcome tabs from 0. BrakXML has value 4 in both
 * enums.
 */
using System.Windows.Forms;

namespace Produkcja.Interfejs.Powitalny
{
    public enum RodzajOknaPowitalnego
    {
        Kierownictwo = 1,
        StacjaRobocza = 2,
        WersjaZero = 3,
        BrakXML = 4
    }
    enum ZakladkiPowitalne
    {
        Role = 0,
        Uzytkownicy = 1,
        Uzytkownik = 2,
        StacjaRobocza = 3,
        BrakXML = 4,
        Instalator = 5
    }
}
