/*
 * Each member equals the same-named RejestracjaFaktow value plus one, so Domyslnie 0 pairs with
 * Domyslna -1.
 */
namespace adBazaProdukcja.Encje
{
    public enum RejestracjaFaktowStanowiska
    {
        Domyslnie=0,
        Brak=1,
        Poswiadczenie=2,
        BezOgraniczen=3,
        BezOgraniczenPlusPoswiadczenieInneStanowiska=4,
        BezOgraniczenPlusInneStanowiska=5,
    }
}
