using Produkcja;
using Produkcja.Interfejs.Kierownictwo;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    public enum RodzajDemontazu
    {
        Lokalny = 1,
        Miedzymagazynowy = 2
    }
}
