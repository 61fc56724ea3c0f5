/*
 * Component kind. Zwykly 0, the default, is the only member.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajSkladnika
    {
        Zwykly=0,
    }
}
