/*
 * Demand kinds: needed 1, not needed 2. No member is 0.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajZapotrzebowania
    {
        Potrzebny=1,
        Niepotrzeny=2
    }
}
