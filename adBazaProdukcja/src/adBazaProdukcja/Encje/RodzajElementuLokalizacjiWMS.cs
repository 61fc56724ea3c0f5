/*
 * Kind of a WMS location element. Masowy 1 is the only member.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajElementuLokalizacjiWMS
    {
        Masowy=1,
    }
}
