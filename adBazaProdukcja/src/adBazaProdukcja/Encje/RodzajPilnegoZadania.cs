/*
 * Urgent task kinds. The members after PodPrzydzial 1 count on, so they are 2 to 4.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajPilnegoZadania
    {
        PodPrzydzial=1,
        ElementyMasowe,
        PodPrzydzialNaPare,
        ElementyMasoweNaPare
    }
}
