using System;

namespace adKontrolki.Kalendarz
{
    /// <summary>
    /// Argumenty zdarzenia wczytania elementów dla bieżącego zakresu widoku.
    /// </summary>
    public class CalendarLoadEventArgs : EventArgs
    {
        public Calendar Calendar { get; private set; }
        public DateTime DateStart { get; private set; }
        public DateTime DateEnd { get; private set; }

        public CalendarLoadEventArgs(Calendar calendar, DateTime dateStart, DateTime dateEnd)
        {
            Calendar = calendar;
            DateStart = dateStart;
            DateEnd = dateEnd;
        }
    }

    /// <summary>
    /// Argumenty zdarzeń dotyczących jednego elementu kalendarza.
    /// </summary>
    public class CalendarItemEventArgs : EventArgs
    {
        public CalendarItem Item { get; private set; }

        public CalendarItemEventArgs(CalendarItem item)
        {
            Item = item;
        }
    }

    /// <summary>
    /// Argumenty zdarzenia wyznaczania godzin wyróżnionych dnia; Handled = true zastępuje
    /// zakresy HighlightRanges wartościami StartTime/EndTime (TimeSpan.MinValue = brak).
    /// </summary>
    public class HighlightedDayEventArgs : EventArgs
    {
        public CalendarDay Day { get; private set; }
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }
        public bool Handled { get; set; }

        public HighlightedDayEventArgs(CalendarDay day, TimeSpan startTime, TimeSpan endTime)
        {
            Day = day;
            StartTime = startTime;
            EndTime = endTime;
        }
    }
}
