/*
 * WMS location kinds. NONE is -1, so the default value 0 means PodElementy.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajLokalizacjiWMS
    {
        NONE=-1,
        PodElementy = 0,
        Masowa = 1,
        InOut = 10,
        Jocker=20,
        Zaginelo=30,
    }
}
