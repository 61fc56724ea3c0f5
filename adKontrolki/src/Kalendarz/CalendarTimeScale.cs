/*
 * Each member's value is its step in minutes, so (int)FifteenMinutes gives 15, and every value
 * divides 60 evenly.
 */
namespace adKontrolki.Kalendarz
{
    public enum CalendarTimeScale
    {
        SixtyMinutes = 60,
        ThirtyMinutes = 30,
        TwentyMinutes = 20,
        FifteenMinutes = 15,
        TwelveMinutes = 12,
        TenMinutes = 10,
        SixMinutes = 6,
        FiveMinutes = 5,
        FourMinutes = 4,
        TreeMinutes = 3,
        TwoMinutes = 2,
        OneMinutes = 1
    }
}
