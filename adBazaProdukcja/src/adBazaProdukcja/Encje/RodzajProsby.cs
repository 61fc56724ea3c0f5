/*
 * Request kinds: creation 1, update 2. No member is 0.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajProsby
    {
        Utworzenie = 1,
        Aktualizacja=2,
    }
}
