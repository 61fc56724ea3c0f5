/*
 * Holds one weekday's highlighted time span, set either through the properties or through the
 * three-argument constructor.
 */
using System;

namespace adKontrolki.Kalendarz
{
    /// <summary>
    /// Godziny wyróżnione (np. godziny pracy) w danym dniu tygodnia.
    /// </summary>
    public class CalendarHighlightRange
    {
        public DayOfWeek DayOfWeek { get; set; }
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }

        /// <summary>
        /// Leaves DayOfWeek at its default, Sunday, and both times at zero until the properties are
        /// set.
        /// </summary>
        public CalendarHighlightRange()
        {
        }

        public CalendarHighlightRange(DayOfWeek day, TimeSpan startTime, TimeSpan endTime)
        {
            DayOfWeek = day;
            StartTime = startTime;
            EndTime = endTime;
        }
    }
}
