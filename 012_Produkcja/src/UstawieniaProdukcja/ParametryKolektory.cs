// The handheld collectors' settings holder that Ustawienia creates (not shipped). Nothing in the program
// reads a member of it yet, so it holds none.
namespace Produkcja.UstawieniaProdukcja
{
    public class ParametryKolektory
    {
    }
}
