// The warehouse kind that Z_Lokalizacje's location fix for product labels compares
// EtykietaPozycjiZlecenia.Cel with: 0 is the finished-goods warehouse (as Kolektory reads Cel), 1 the
// production one.
namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    public static class RodzajMagazynu
    {
        public const int Wyrobow = 0;
        public const int Produkcyjny = 1;
    }
}
