/*
 * Connection kinds: warehouse, HR and production. Brak 0 means none and is the default.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajPolaczenia
    {
        Brak=0,
        Magazyn=1,
        Kadry=2,
        Produkcja=3,
    }
}
