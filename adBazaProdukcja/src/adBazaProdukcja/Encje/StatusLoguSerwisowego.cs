/*
 * Service log send state. Brak 0 is the default, then to send and sent.
 */
namespace adBazaProdukcja.Encje
{
    public enum StatusLoguSerwisowego
    {

        Brak=0,
        DoWyslania = 1,
        Wyslany = 2,
    }
}
