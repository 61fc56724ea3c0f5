/*
 * Order filter choices numbered 0 to 6, where the default value 0 is Dowolnie.
 */
namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    enum DowolnieTak
    {
        Dowolnie = 0,
        Tak = 1,
        TakTak = 2,
        OkoloProdukcyjne = 3,
        OkoloProdukcyjneAktywne = 4,
        TylkoWMSowe = 5,
        TylkoWMSoweZeStanem = 6
    }


}
