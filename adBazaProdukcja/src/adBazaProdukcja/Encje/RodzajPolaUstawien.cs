/*
 * Settings field kinds: plain field, dictionary, active or inactive dictionary field, notification
 * window.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajPolaUstawien
    {
        NONE=0,
        ZwyklePole=1,
        Slownik=2,
        PoleSlownikaAktywne=3,
        PoleSlownikaNieaktywne=4,
        OknoPowiadomienia=5,
    }
}
