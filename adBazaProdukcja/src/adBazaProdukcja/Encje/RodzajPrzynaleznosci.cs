/*
 * Membership kind. Przynaleznosc 1 is the only member, and none is 0.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajPrzynaleznosci
    {

        Przynaleznosc = 1
    }
}
