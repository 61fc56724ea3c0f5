/*
 * Two database kinds numbered from 1, so a default value of 0 names neither of them.
 */
namespace Produkcja.Interfejs.Instalator
{
    using tordeTo;
    using adBazaProdukcja;
    using ExcelDataReader;
    using Microsoft.Win32;

    public enum RodzajBazy
    {
        Nowa = 1,
        Dołączona = 2
    }
}
