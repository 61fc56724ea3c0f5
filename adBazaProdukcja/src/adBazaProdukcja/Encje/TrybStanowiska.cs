/*
 * Workstation mode. NONE 0 is the default, and Wspoldzielone 1 means shared.
 */
namespace adBazaProdukcja.Encje
{
    public enum TrybStanowiska
    {
        NONE=0,
        Wspoldzielone=1
    }
}
