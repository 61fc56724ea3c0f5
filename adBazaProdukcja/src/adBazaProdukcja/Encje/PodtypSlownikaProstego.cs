/*
 * Subtype of a simple dictionary. NONE, value 0, is its only member.
 */
namespace adBazaProdukcja.Encje
{
    public enum PodtypSlownikaProstego
    {
        NONE=0

    }
}
