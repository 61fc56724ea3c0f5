/*
 * Offers two day modes for the calendar: Short and Expanded.
 */
namespace adKontrolki.Kalendarz
{
    public enum CalendarDaysMode
    {
        Short,
        Expanded
    }
}
