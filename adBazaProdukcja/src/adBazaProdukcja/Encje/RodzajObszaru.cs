/*
 * Area kinds: recommended 1, not recommended 2. No member is 0.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajObszaru
    {
        Zalecany=1,
        Niezalecany=2,
    }
}
