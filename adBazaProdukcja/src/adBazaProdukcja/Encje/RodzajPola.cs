/*
 * Field kinds. The tens digit gives the source (plain, SQL result, math, SQL or PGT dictionary)
 * and the units the type: 1 text, 2 date, 3 number.
 */
namespace adBazaProdukcja.Encje
{
    public enum RodzajPola
    {
        NONE=0,
        Tekst=1,        
        Data=2,
        Liczba=3,        
        Haczyk=4,

        WynikSQL_Tekst=11,
        WynikSQL_Data=12,
        WynikSQL_Liczba=13,

        WynikMath_Liczba=23,

        SlownikSQL_Tekst=31,
        SlownikSQL_Data=32,
        SlownikSQL_Liczba=33,

        SlownikPGT_Tekst = 41,
        SlownikPGT_Data = 42,
        SlownikPGT_Liczba=43,
    }
}
