/*
 * Entity object types: core production entities 1 to 8, then custom dictionary and measurement
 * card from 100. NONE 0 is the default.
 */
namespace adBazaProdukcja.Encje
{
    public enum TypObiektuEncji
    {
        NONE = 0,

        NormaProdukcji = 1,
        PrzydzialProdukcji = 2,
        ZlecenieProdukcji = 3,
        Pracownik=4,
        PozycjaZlecenia=5,
        Paleta=6,
        WynikProdukcji=7,
        BloczekCzasu=8,

        SlownikWlasny = 100,
        KartaPomiarowa = 101,
    }
    
}
