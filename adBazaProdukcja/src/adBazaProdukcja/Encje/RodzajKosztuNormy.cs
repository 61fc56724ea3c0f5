/*
 * How a norm's cost is figured, 1 to 3. No member is 0.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajKosztuNormy
    {
        WedlugCzasuWP=1,
        WedlugPodanegoParametru=2,
        ProcentKosztuMagazynowego=3,
    }
}
