/*
 * Wraps a MonthCalendar for picking a span of days and re-raises its DateChanged as
 * SelectionChanged, with this control as sender. Several colour properties pass straight through
 * to the inner calendar, and the selection setters never leave the start after the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace adKontrolki.Kalendarz
{
    /// <summary>
    /// Kalendarz miesięczny do wyboru zakresu dni (SelectionStart–SelectionEnd) dla Calendar.
    /// </summary>
    public class MonthView : UserControl
    {
        private MonthCalendar miesiac;
        private DayOfWeek firstDayOfWeek = DayOfWeek.Monday;

        public event EventHandler SelectionChanged;

        public Color ArrowsColor { get; set; }
        public Color ArrowsSelectedColor { get; set; }
        public Color DayBackgroundColor { get; set; }
        public Color DaySelectedBackgroundColor { get; set; }
        public Color DaySelectedColor { get; set; }
        public Color DaySelectedTextColor { get; set; }
        public Color TodayBorderColor { get; set; }
        public Padding ItemPadding { get; set; }
        public Color MonthTitleColorInactive { get; set; }
        public Color MonthTitleTextColorInactive { get; set; }

        public Color DayGrayedText
        {
            get { return miesiac.TrailingForeColor; }
            set { miesiac.TrailingForeColor = value; }
        }

        public Color MonthTitleColor
        {
            get { return miesiac.TitleBackColor; }
            set { miesiac.TitleBackColor = value; }
        }

        public Color MonthTitleTextColor
        {
            get { return miesiac.TitleForeColor; }
            set { miesiac.TitleForeColor = value; }
        }

        public DayOfWeek FirstDayOfWeek
        {
            get { return firstDayOfWeek; }
            set
            {
                // The DayOfWeek value is kept for the getter, while the inner calendar gets the
                // converted Day value; Sunday, 0, becomes (0 + 6) % 7 = 6.
                firstDayOfWeek = value;
                // Day numbers Monday = 0 … Sunday = 6, while DayOfWeek has Sunday = 0.
                miesiac.FirstDayOfWeek = (Day)(((int)value + 6) % 7);
            }
        }

        public DateTime SelectionStart
        {
            get { return miesiac.SelectionStart; }
            set
            {
                // Moving the start past the current end pulls the end along, giving a one-day
                // range at value.
                DateTime koniec = miesiac.SelectionEnd < value ? value : miesiac.SelectionEnd;
                miesiac.SelectionRange = new SelectionRange(value, koniec);
            }
        }

        public DateTime SelectionEnd
        {
            get { return miesiac.SelectionEnd; }
            set
            {
                // An end before the current start moves the start back to it, so the range stays
                // ordered.
                DateTime poczatek = miesiac.SelectionStart > value ? value : miesiac.SelectionStart;
                miesiac.SelectionRange = new SelectionRange(poczatek, value);
            }
        }

        public MonthView()
        {
            // Up to 366 days can be selected, enough for a whole year.
            miesiac = new MonthCalendar { Dock = DockStyle.Fill, MaxSelectionCount = 366, ShowWeekNumbers = false };
            miesiac.DateChanged += (s, e) => { if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty); };
            Controls.Add(miesiac);
            // Must follow the creation of miesiac because the setter writes to it; this also
            // passes Monday to the inner calendar.
            FirstDayOfWeek = DayOfWeek.Monday;
        }
    }
}
