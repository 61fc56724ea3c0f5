/*
 * Draws a day-by-day schedule. SetViewRange builds one CalendarDay per date, gets each day's
 * highlighted hours through UpdateHighlights and the HighlightedDay event, clears Items and raises
 * LoadItems so a handler can fill them. OnPaint lays out the day columns, hour grid, highlights
 * and item shapes, and stores each day's Bounds. OnMouseMove reuses those Bounds through
 * ObszarElementu for hit testing, so hover results follow the most recent paint. Every time's
 * vertical position comes from MinutaNaY, which folds in the scroll offset that TimeUnitsOffset
 * clamps and the mouse wheel changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace adKontrolki.Kalendarz
{
    /// <summary>
    /// Kalendarz dzienny: kolumna na każdy dzień zakresu widoku, wiersze co TimeScale minut,
    /// godziny wyróżnione (HighlightRanges lub zdarzenie HighlightedDay) i elementy CalendarItem.
    /// </summary>
    public class Calendar : Control
    {
        public delegate void CalendarLoadEventHandler(object sender, CalendarLoadEventArgs e);
        public delegate void CalendarItemEventHandler(object sender, CalendarItemEventArgs e);
        public delegate void HighlightedDayEventHandler(object sender, HighlightedDayEventArgs e);

        /// <summary>
        /// Width in pixels of the left column holding hour labels; day columns start to its right.
        /// </summary>
        private const int szerokoscGodzin = 50;
        /// <summary>
        /// Height of the top strip with day names; the time grid begins below it and items are
        /// clipped to start there.
        /// </summary>
        private const int wysokoscNaglowka = 22;

        private DateTime viewStart = DateTime.Today;
        private DateTime viewEnd = DateTime.Today;
        private List<CalendarDay> days = new List<CalendarDay>();
        /// <summary>
        /// Item last reported through ItemMouseHover; each mouse move compares against it so hover
        /// and leave events fire only on a change.
        /// </summary>
        private CalendarItem itemPodKursorem;
        /// <summary>
        /// Scroll position in time units, kept between a negative limit and zero by the
        /// TimeUnitsOffset setter; SetViewRange writes the field directly.
        /// </summary>
        private int timeUnitsOffset;

        public event CalendarLoadEventHandler LoadItems;
        public event HighlightedDayEventHandler HighlightedDay;
        public event CalendarItemEventHandler ItemMouseHover;
        public event EventHandler ItemMouseHoverLeave;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<CalendarItem> Items { get; private set; }
        public CalendarHighlightRange[] HighlightRanges { get; set; }
        public bool AllowScrollScale { get; set; }
        public DayOfWeek FirstDayOfWeek { get; set; }
        public int ItemRoundness { get; set; }
        public bool KeepOffset { get; set; }
        public int MaximumFullDays { get; set; }
        public CalendarTimeScale TimeScale { get; set; }
        public int TimeScaleUnitHeight { get; set; }
        public CalendarDaysMode DaysMode { get; set; }
        public DateTime ViewStart { get { return viewStart; } }
        public DateTime ViewEnd { get { return viewEnd; } }
        /// <summary>
        /// Returns a new array on each call, so callers cannot change the list the control paints
        /// from.
        /// </summary>
        public CalendarDay[] Days { get { return days.ToArray(); } }

        /// <summary>
        /// Przesunięcie widoku w jednostkach czasu (ujemne przewija w dół, ku późniejszym godzinom).
        /// </summary>
        public int TimeUnitsOffset
        {
            get { return timeUnitsOffset; }
            set
            {
                // Number of grid units in a day, taking TimeScale's integer value as minutes per
                // unit; a value of 30 gives 48.
                int jednostek = 24 * 60 / (int)TimeScale;
                // Rows that fit below the header; both Math.Max(1, ...) guards keep a zero unit
                // height or a tiny control from dividing by zero or giving no rows.
                int widocznych = Math.Max(1, (Height - wysokoscNaglowka) / Math.Max(1, TimeScaleUnitHeight));
                // Clamps to the range -(units - visible rows) to 0. With 48 units, Height 322 and
                // unit height 15, the visible rows are (322 - 22) / 15 = 20, so the offset stays
                // between -28 and 0; when all rows fit, only 0 is allowed.
                timeUnitsOffset = Math.Min(0, Math.Max(-(jednostek - Math.Min(jednostek, widocznych)), value));
                Invalidate();
            }
        }

        public Calendar()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.Selectable, true);
            Items = new List<CalendarItem>();
            HighlightRanges = new CalendarHighlightRange[0];
            TimeScale = CalendarTimeScale.ThirtyMinutes;
            TimeScaleUnitHeight = 15;
            ItemRoundness = 5;
            MaximumFullDays = 8;
            FirstDayOfWeek = DayOfWeek.Sunday;
            BackColor = Color.White;
            // Builds the initial single-day view; LoadItems is raised here too, but no handler can
            // be attached yet, so Items stays empty.
            SetViewRange(DateTime.Today, DateTime.Today);
        }

        /// <summary>
        /// Ustawia zakres widoku (całe dni), wyznacza godziny wyróżnione i zgłasza LoadItems.
        /// </summary>
        public void SetViewRange(DateTime dateStart, DateTime dateEnd)
        {
            viewStart = dateStart.Date;
            // Times of day are dropped, and an end before the start collapses to a single day.
            viewEnd = dateEnd.Date < viewStart ? viewStart : dateEnd.Date;
            // Caps the range at MaximumFullDays days: with 8 and a request spanning 10 days,
            // viewEnd becomes start + 7, giving 8 columns. A span of exactly 7 days is left alone,
            // and zero or less turns the cap off.
            if (MaximumFullDays > 0 && (viewEnd - viewStart).TotalDays >= MaximumFullDays)
                viewEnd = viewStart.AddDays(MaximumFullDays - 1);
            days = new List<CalendarDay>();
            for (DateTime d = viewStart; d <= viewEnd; d = d.AddDays(1))
                days.Add(new CalendarDay(this, d));
            // Unless KeepOffset is set, a new range scrolls back to the top; the field is written
            // directly, so the setter's clamping is skipped.
            if (!KeepOffset) timeUnitsOffset = 0;
            UpdateHighlights();
            // Items are cleared before LoadItems so the handler fills a fresh list; the range
            // passed ends at the midnight after viewEnd, so that end is exclusive.
            Items.Clear();
            if (LoadItems != null)
                LoadItems(this, new CalendarLoadEventArgs(this, viewStart, viewEnd.AddDays(1)));
            Invalidate();
        }

        /// <summary>
        /// Usuwa elementy z widoku.
        /// </summary>
        public void UnloadItems()
        {
            Items.Clear();
            itemPodKursorem = null;
            Invalidate();
        }

        /// <summary>
        /// Czy element przecina bieżący zakres widoku.
        /// </summary>
        public bool ViewIntersects(CalendarItem item)
        {
            // Uses the same end as LoadItems: the midnight after the last visible day.
            return item.Intersects(viewStart, viewEnd.AddDays(1));
        }

        /// <summary>
        /// Wyznacza na nowo godziny wyróżnione każdego dnia widoku.
        /// </summary>
        public void UpdateHighlights()
        {
            foreach (CalendarDay day in days)
            {
                // The first range whose DayOfWeek matches wins, and later ranges for the same
                // weekday are ignored; a null HighlightRanges acts like an empty array.
                CalendarHighlightRange zakres = (HighlightRanges ?? new CalendarHighlightRange[0]).FirstOrDefault(r => r.DayOfWeek == day.Date.DayOfWeek);
                // TimeSpan.MinValue in both times marks a day without a highlight; OnPaint skips
                // such days.
                HighlightedDayEventArgs e = new HighlightedDayEventArgs(day, zakres == null ? TimeSpan.MinValue : zakres.StartTime, zakres == null ? TimeSpan.MinValue : zakres.EndTime);
                if (HighlightedDay != null)
                    HighlightedDay(this, e);
                // Values are read back from the event args after handlers run, so whatever they
                // hold then becomes the day's highlight.
                day.HighlightStart = e.StartTime;
                day.HighlightEnd = e.EndTime;
            }
            Invalidate();
        }

        private float MinutaNaY(double minuty)
        {
            // y = header + (minutes / unit + offset) × unit height. With 30-minute units, offset
            // -10 and unit height 15, 09:00 (540 minutes) gives 22 + (18 - 10) × 15 = 142.
            return wysokoscNaglowka + (float)((minuty / (int)TimeScale + timeUnitsOffset) * TimeScaleUnitHeight);
        }

        private RectangleF ObszarElementu(CalendarItem item, CalendarDay day, float szerokoscDnia)
        {
            // Cuts the item to this day's span from midnight to the next midnight, so an item
            // covering several days draws one piece per day column.
            DateTime od = item.StartDate < day.Date ? day.Date : item.StartDate;
            DateTime dO = item.EndDate > day.Date.AddDays(1) ? day.Date.AddDays(1) : item.EndDate;
            // No overlap with the day returns Empty, which callers use to skip that day.
            if (dO <= od) return RectangleF.Empty;
            float x = day.Bounds.Left + 2;
            float y1 = MinutaNaY((od - day.Date).TotalMinutes);
            float y2 = MinutaNaY((dO - day.Date).TotalMinutes);
            // The piece is inset 2 px from the column's left edge and kept clear of its right
            // edge; its height is at least 4 px so very short items stay visible and can be hit.
            return new RectangleF(x, y1, szerokoscDnia - 6, Math.Max(4, y2 - y1));
        }

        private GraphicsPath Ksztalt(RectangleF r, CalendarItem item)
        {
            // The corner radius is ItemRoundness limited to half the shorter side, so arcs never
            // overlap; below 1 px a plain rectangle is used.
            float k = Math.Max(0, Math.Min(ItemRoundness, Math.Min(r.Width, r.Height) / 2));
            GraphicsPath p = new GraphicsPath();
            if (k < 1) { p.AddRectangle(r); return p; }
            // OstraGora and OstryDol replace the top or bottom pair of arcs with a straight edge;
            // CloseFigure then joins the remaining sides.
            if (item.OstraGora) { p.AddLine(r.Left, r.Top, r.Right, r.Top); }
            else { p.AddArc(r.Left, r.Top, k * 2, k * 2, 180, 90); p.AddArc(r.Right - k * 2, r.Top, k * 2, k * 2, 270, 90); }
            if (item.OstryDol) { p.AddLine(r.Right, r.Bottom, r.Left, r.Bottom); }
            else { p.AddArc(r.Right - k * 2, r.Bottom - k * 2, k * 2, k * 2, 0, 90); p.AddArc(r.Left, r.Bottom - k * 2, k * 2, k * 2, 90, 90); }
            p.CloseFigure();
            return p;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int liczbaDni = Math.Max(1, days.Count);
            // Width left beside the hour column, shared among the days, at least 10 px;
            // OnMouseMove repeats this formula and must stay in step with it.
            float szerokoscDnia = Math.Max(10, (float)(Width - szerokoscGodzin) / liczbaDni);
            int jednostek = 24 * 60 / (int)TimeScale;

            using (Brush wyroznienie = new SolidBrush(Color.FromArgb(255, 255, 213)))
            using (Pen linia = new Pen(Color.FromArgb(221, 221, 221)))
            {
                for (int i = 0; i < days.Count; i++)
                {
                    CalendarDay day = days[i];
                    // Bounds are assigned during painting; ObszarElementu and mouse hit testing
                    // read them, so they are valid only after a paint.
                    day.Bounds = new Rectangle(szerokoscGodzin + (int)(i * szerokoscDnia), 0, (int)szerokoscDnia, Height);
                    if (day.HighlightStart != TimeSpan.MinValue && day.HighlightEnd > day.HighlightStart)
                    {
                        float y1 = MinutaNaY(day.HighlightStart.TotalMinutes), y2 = MinutaNaY(day.HighlightEnd.TotalMinutes);
                        g.FillRectangle(wyroznienie, day.Bounds.Left, y1, szerokoscDnia, y2 - y1);
                    }
                    g.DrawLine(linia, day.Bounds.Left, 0, day.Bounds.Left, Height);
                }
                // Runs to jednostek inclusive so the closing 24:00 line is drawn; lines scrolled
                // above the header or below the control are skipped.
                for (int u = 0; u <= jednostek; u++)
                {
                    float y = MinutaNaY(u * (int)TimeScale);
                    if (y < wysokoscNaglowka || y > Height) continue;
                    g.DrawLine(linia, szerokoscGodzin, y, Width, y);
                    // Labels appear only at full hours: with 30-minute units, u = 18 gives 540
                    // minutes and the label "09:00", while u = 19 draws a line only.
                    if ((u * (int)TimeScale) % 60 == 0)
                        TextRenderer.DrawText(g, (u * (int)TimeScale / 60).ToString("00") + ":00", Font, new Point(2, (int)y), ForeColor);
                }
            }

            // The clip is saved, limited to the area right of the hour column and below the header
            // while items are drawn, then restored so the header can paint over the top strip.
            Region przed = g.Clip;
            g.SetClip(new Rectangle(szerokoscGodzin, wysokoscNaglowka, Width - szerokoscGodzin, Height - wysokoscNaglowka));
            foreach (CalendarItem item in Items)
            {
                foreach (CalendarDay day in days)
                {
                    RectangleF r = ObszarElementu(item, day, szerokoscDnia);
                    if (r.IsEmpty) continue;
                    using (GraphicsPath p = Ksztalt(r, item))
                    using (Brush tlo = new SolidBrush(item.BackgroundColor))
                    using (Pen ramka = new Pen(item.BorderColor))
                    {
                        g.FillPath(tlo, p);
                        if (item.MaDesen)
                            using (Brush desen = new HatchBrush(item.Pattern, item.PatternColor, Color.Transparent))
                                g.FillPath(desen, p);
                        g.DrawPath(ramka, p);
                    }
                    // When present, Title goes on its own line above Text; the text wraps and is
                    // cut with an ellipsis inside the piece's rectangle.
                    TextRenderer.DrawText(g, (string.IsNullOrEmpty(item.Title) ? "" : item.Title + "\n") + item.Text, Font, Rectangle.Round(r), item.ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
                }
            }
            g.Clip = przed;

            // The header is drawn last so it covers any grid lines or highlights that scrolled
            // into the top strip.
            using (Brush naglowek = new SolidBrush(Color.FromArgb(235, 235, 235)))
                g.FillRectangle(naglowek, 0, 0, Width, wysokoscNaglowka);
            foreach (CalendarDay day in days)
                TextRenderer.DrawText(g, day.Date.ToString("ddd dd.MM"), Font, new Rectangle(day.Bounds.Left, 0, day.Bounds.Width, wysokoscNaglowka), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Moves one time unit per wheel event whatever the delta's size; a positive delta
            // raises the offset toward 0. The setter clamps the result and repaints.
            if (AllowScrollScale)
                TimeUnitsOffset += e.Delta > 0 ? 1 : -1;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            float szerokoscDnia = Math.Max(10, (float)(Width - szerokoscGodzin) / Math.Max(1, days.Count));
            CalendarItem trafiony = null;
            // A pointer over the header never hits an item. All items are tested and the last
            // match wins, which is the one painted last.
            if (e.Y > wysokoscNaglowka)
                foreach (CalendarItem item in Items)
                    foreach (CalendarDay day in days)
                        if (ObszarElementu(item, day, szerokoscDnia).Contains(e.Location)) trafiony = item;
            if (trafiony != itemPodKursorem)
            {
                // Leave is raised for the old item before hover for the new one, so moving
                // straight from one item to another raises both.
                if (itemPodKursorem != null && ItemMouseHoverLeave != null)
                    ItemMouseHoverLeave(this, EventArgs.Empty);
                itemPodKursorem = trafiony;
                if (trafiony != null && ItemMouseHover != null)
                    ItemMouseHover(this, new CalendarItemEventArgs(trafiony));
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving the control ends any hover and raises ItemMouseHoverLeave once.
            if (itemPodKursorem != null)
            {
                itemPodKursorem = null;
                if (ItemMouseHoverLeave != null)
                    ItemMouseHoverLeave(this, EventArgs.Empty);
            }
            base.OnMouseLeave(e);
        }
    }
}
