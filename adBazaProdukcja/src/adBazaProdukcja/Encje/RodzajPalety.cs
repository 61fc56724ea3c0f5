/*
 * Pallet kinds: warehouse 1, output 2. No member is 0.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajPalety
    {
        Magazynowa=1,
        Wyjsciowa=2,
    }
}
