/*
 * Station layouts: default 0, vertical, horizontal, and measurements swapped with materials.
 */
namespace adBazaProdukcja.Encje
{
    public enum UkladStacji
    {
        Domyslny=0,
        Pionowy=1,
        Poziomy=2,
        ZamianaPomiarowZsurowcami=3,
    }
}
