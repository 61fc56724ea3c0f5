/*
 * Value kinds. NONE is -1, so the default value 0 means Min.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajWartosci
    {
        NONE = -1,
        Min = 0,
        Max=1
    }
}
