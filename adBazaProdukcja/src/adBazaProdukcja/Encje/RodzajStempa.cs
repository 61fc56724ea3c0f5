/*
 * Stamp kinds by login method: PIN, RFID or credentials. NONE 0 is the default.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajStempa
    {
        NONE=0,
        LogowaniePinem=1,
        LogowanieRFID=2,
        LogowaniePoswiadczeniem=3,
    }
}
