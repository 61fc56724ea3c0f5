/*
 * Price kinds numbered from 0. NONE is -1, so the default value 0 means Cena_w_magazynie.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajCeny
    {

        NONE=-1,
        Cena_w_magazynie= 0,
        Cena_zakupu= 1,
        Ostatnia_cena_zakupu=2,
        Ostatnia_cena_dostawy=3,
        Cena_zakupu_lub_Ostania_dostawy = 4
    }
}
