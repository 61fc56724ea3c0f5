/*
 * Workstation work mode. DOWOLNE 0, the default, is the only member.
 */
namespace adBazaProdukcja.Encje
{
    public enum TrybPracyStanowiska
    {
        DOWOLNE=0
        
    }
}
