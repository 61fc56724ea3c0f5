/*
 * Two report-filter enums. Their zero members, Wszystkie and Dowolnie, are what a default value
 * selects.
 */
using Produkcja;
using Produkcja.Interfejs.Kierownictwo;
using Produkcja.Interfejs.Kierownictwo.Raporty;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    enum RodzajPozycjiZnisczonej
    {
        Wszystkie = 0,
        TylkoZProdukcji = 1,
        BezUsunietych = 2,
        TylkoUsunieteIDodane = 3,
    }

    /// <summary>
    /// The ZleceniaProdukcji namespace has an enum with the same name but different members, so the
    /// namespace in scope decides which one applies.
    /// </summary>
    enum DowolnieTak
    {
        Dowolnie = 0,
        Tak = 1,
        Nie = 2,
    }
}
