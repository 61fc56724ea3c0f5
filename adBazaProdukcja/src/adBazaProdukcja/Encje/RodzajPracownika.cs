/*
 * Worker kinds. Normalny 0 is the default and 1 is a shared team.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajPracownika
    {
        Normalny=0,
        ZespolWspoldzielony=1,
    }
}
