/*
 * Extended correction kind. NONE 0 is its only member.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajKorygowaniaEx
    {
        NONE=0,
    }
}
