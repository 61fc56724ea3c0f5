/*
 * Three filter enums for the schedule. Each has NONE = 0, so a default-initialised field holds
 * NONE rather than one of the real choices.
 */
namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    /// <summary>
    /// For Dzisiaj through ZaTydzien, the value is one more than the days ahead the name gives:
    /// Za2Dni is 3 and ZaTydzien is 8. DoDaty = 9 stands outside that run.
    /// </summary>
    public enum NaTermin
    {
        NONE = 0,
        Dzisiaj = 1,
        NaJutro = 2,
        Za2Dni = 3,
        Za3Dni = 4,
        Za4Dni = 5,
        Za5Dni = 6,
        Za6Dni = 7,
        ZaTydzien = 8,
        DoDaty = 9
    }

    public enum StatusPrzydzielania
    {
        NONE = 0,
        NiePrzydzielonoNic = 1,
        PozostaloDoPrzydzielenia = 2,
        PrzydzielonoWszystko = 3,
        PozostaloDoPrzydzieleniaTylkoDopuszczone = 4,
    }

    public enum StatusTerminu
    {
        NONE = 0,
        WTerminie = 1,
        BliskiePrzeterminowania = 2,
        Przeterminowane = 3
    }
}
