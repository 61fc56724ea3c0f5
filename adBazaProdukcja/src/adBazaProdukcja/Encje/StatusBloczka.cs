/*
 * Time block state, open 1 or closed 2. No member is 0.
 */
namespace adBazaProdukcja.Encje
{
    public enum StatusBloczka
    {
        Otwarty=1,
        Zamknięty=2,
    }
}
