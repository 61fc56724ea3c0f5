/*
 * Facts mode. DoZlecenCyklicznych 0, the default, is the only member.
 */
namespace adBazaProdukcja.Encje
{
    public enum TrybFaktow
    {
        DoZlecenCyklicznych=0,
    }
}
