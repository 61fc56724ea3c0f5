/*
 * Names four compass sides, North, South, East and West, for aligning an item image.
 */
namespace adKontrolki.Kalendarz
{
    public enum CalendarItemImageAlign
    {
        North,
        South,
        East,
        West
    }
}
