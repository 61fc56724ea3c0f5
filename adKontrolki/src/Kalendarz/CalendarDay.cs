/*
 * Holds one date of a Calendar view with its on-screen column and highlighted hours; Calendar
 * creates these in SetViewRange and fills in Bounds and the highlight times.
 */
using System;
using System.Drawing;

namespace adKontrolki.Kalendarz
{
    /// <summary>
    /// Jeden dzień widoku kalendarza wraz z jego godzinami wyróżnionymi.
    /// </summary>
    public class CalendarDay : ICalendarSelectableElement
    {
        public Calendar Calendar { get; private set; }
        public DateTime Date { get; private set; }
        public Rectangle Bounds { get; internal set; }
        public bool Selected { get; internal set; }
        public TimeSpan HighlightStart { get; internal set; }
        public TimeSpan HighlightEnd { get; internal set; }

        internal CalendarDay(Calendar calendar, DateTime date)
        {
            Calendar = calendar;
            Date = date.Date;
            // MinValue in both times means no highlight until Calendar's UpdateHighlights sets
            // them.
            HighlightStart = TimeSpan.MinValue;
            HighlightEnd = TimeSpan.MinValue;
        }

        public int CompareTo(ICalendarSelectableElement other)
        {
            // Orders elements by date only.
            return Date.CompareTo(other.Date);
        }
    }
}
