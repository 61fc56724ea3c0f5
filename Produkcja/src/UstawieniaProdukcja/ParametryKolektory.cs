// The handheld collectors' settings holder that Ustawienia creates. Nothing in the program
// reads a member of it, so it holds none.
namespace Produkcja.UstawieniaProdukcja
{
    public class ParametryKolektory
    {
    }
}
