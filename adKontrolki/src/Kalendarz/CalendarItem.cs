using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace adKontrolki.Kalendarz
{
    /// <summary>
    /// Element kalendarza: przedział czasu z tytułem, opisem, kolorem i opcjonalnym deseniem.
    /// Element podzielony na części łączą ContinueItem/PreItem, a OstraGora/OstryDol rysują
    /// ścięty brzeg w miejscu podziału.
    /// </summary>
    public class CalendarItem
    {
        public Calendar Calendar { get; private set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public Color BackgroundColor { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public HatchStyle Pattern { get; set; }
        public Color PatternColor { get; set; }
        public bool OstraGora { get; set; }
        public bool OstryDol { get; set; }
        public CalendarItem ContinueItem { get; set; }
        public CalendarItem PreItem { get; set; }

        public CalendarItem(Calendar calendar, DateTime startDate, DateTime endDate, string text)
        {
            Calendar = calendar;
            StartDate = startDate;
            EndDate = endDate;
            Text = text;
            Title = "";
            ForeColor = Color.Black;
            ApplyColor(Color.FromArgb(214, 225, 245));
        }

        /// <summary>
        /// Ustawia kolor tła, a obramowanie przyciemnia.
        /// </summary>
        public void ApplyColor(Color color)
        {
            BackgroundColor = color;
            BorderColor = Color.FromArgb(color.R * 2 / 3, color.G * 2 / 3, color.B * 2 / 3);
        }

        /// <summary>
        /// Ustawia jasny kolor wyznaczony z tytułu, więc ten sam tytuł ma zawsze ten sam kolor.
        /// </summary>
        public void ApplyPastelColor()
        {
            int h = (Title ?? "").GetHashCode() & 0x7fffffff;
            ApplyColor(Color.FromArgb(160 + h % 96, 160 + (h / 96) % 96, 160 + (h / 9216) % 96));
        }

        internal bool Intersects(DateTime start, DateTime end)
        {
            return StartDate < end && EndDate > start;
        }

        /// <summary>
        /// Czy element ma deseń (Pattern ustawiony z kolorem).
        /// </summary>
        internal bool MaDesen
        {
            get { return PatternColor != Color.Empty; }
        }
    }
}
