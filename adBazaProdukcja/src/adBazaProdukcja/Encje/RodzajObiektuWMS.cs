/*
 * Kind of WMS object, as ILokalizowany.WMS_RodzajObiektu returns. NONE 0 is the default.
 */
namespace adBazaProdukcja.Encje
{
   public enum RodzajObiektuWMS
    {
        NONE = 0,

        WynikProdukcji = 1,
        EtykietaPozycji = 2,

        NaklejkaProsta = 3,

        Paleta = 4
    }
}
