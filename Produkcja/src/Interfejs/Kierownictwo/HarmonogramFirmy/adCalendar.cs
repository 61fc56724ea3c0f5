/*
 * Wraps a DevExpress DateNavigator in a user control that keeps the selected date inside an
 * optional range and colours each day by a work schedule. The constructor leaves MinDate and
 * MaxDate at DateTime.MinValue and DateTime.MaxValue, which act as open bounds. The edit handler
 * pulls a picked date back inside the bounds before raising WybranoDate, and the draw handler
 * blanks days outside them. When HarmonogramPracy is set, each in-range day is filled from an
 * active exception for that date, or else from the weekday rule. A link moves the navigator to
 * DateTime.Today.
 */
using adKontrolki;
using adKontrolki.GridScheme;
using adBazaProdukcja.Encje;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.HarmonogramFirmy
{
    public class adCalendar : UserControl
    {
        /// <summary>
        /// Inclusive lower bound compared against dates without their time part; MinValue disables
        /// the check.
        /// </summary>
        private DateTime minDate;
        /// <summary>
        /// Inclusive upper bound; MaxValue disables the check.
        /// </summary>
        private DateTime maxDate;
        private HarmonogramPracy harmonogramPracy;
        private adLinkLabel f_dzisiaj;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DevExpress.XtraScheduler.DateNavigator f_kalendarz;
        public DateTime MinDate
        {
            get { return minDate; }
            set { minDate = value; }
        }
        public DateTime MaxDate
        {
            get { return maxDate; }
            set { maxDate = value; }
        }
        /// <summary>
        /// Setting this only stores the reference and forces no repaint, so the colours change the
        /// next time the navigator draws its cells.
        /// </summary>
        public HarmonogramPracy HarmonogramPracy { get { return harmonogramPracy; } set { harmonogramPracy = value; } }
        /// <summary>
        /// Reads the start of the selection, but writes DateTime directly and applies no range
        /// check of its own.
        /// </summary>
        public DateTime WybranaData
        {
            get { return f_kalendarz.SelectionStart; }
            set { f_kalendarz.DateTime = value; }
        }
        public event EventHandler WybranoDate;
        private IContainer components = null;
        /// <summary>
        /// The bounds are set after InitializeComponent, so a new control starts with no range
        /// limit.
        /// </summary>
        public adCalendar()
        {
            InitializeComponent();
            minDate = DateTime.MinValue;
            maxDate = DateTime.MaxValue;
        }

        private void f_kalendarz_EditDateModified(object sender, EventArgs e)
        {
            // DateTime.MinValue and DateTime.MaxValue mean "no bound". Min is clamped before max,
            // so if MinDate is later than MaxDate, MaxDate wins. Subscribers are notified after
            // clamping, with the navigator as sender.
            if (minDate != DateTime.MinValue && f_kalendarz.SelectionStart < minDate)
            {
                f_kalendarz.DateTime = minDate;
            }
            if (maxDate != DateTime.MaxValue && f_kalendarz.SelectionStart > maxDate)
            {
                f_kalendarz.DateTime = maxDate;
            }
            if (WybranoDate != null) WybranoDate(sender, e);
        }

        /// <summary>
        /// Runs for each day cell the navigator paints. Colour fills are drawn under the default
        /// day number, which still appears unless Handled is set.
        /// </summary>
        private void f_kalendarz_CustomDrawDayNumberCell(object sender, DevExpress.XtraEditors.Calendar.CustomDrawDayNumberCellEventArgs e)
        {
            bool d = false;
            TimeSpan g = new TimeSpan(), h = new TimeSpan();
            if (harmonogramPracy != null)
            {
                // Weekday and exception colours are painted only for days inside the range. Days
                // outside it are blanked below.
                if ((minDate == DateTime.MinValue || e.Date.Date >= minDate) && (maxDate == DateTime.MaxValue || e.Date.Date <= maxDate))
                {
                    // Light grey day numbers are darkened so they stay readable over the fill
                    // colour.
                    if (e.Style.ForeColor == Color.LightGray)
                    {
                        e.Style.ForeColor = Color.DarkGray;
                    }
                    // Only the working-day flag d is used here; g and h are filled but ignored.
                    harmonogramPracy.DaneODniuTygodnia(out d, out g, out h, e.Date.DayOfWeek);
                    // An active exception for the date overrides the weekday rule. If several
                    // match, only the first is used.
                    if (harmonogramPracy.GlownyHarmonogrampracy.WyjatkiPracy.Count(w => w.NaDzien == e.Date.Date && w.Aktywny) == 0)
                    {
                        if (d)
                        {
                            // The fill is inset 1 px on each side, e.g. a 30×20 cell gets a 28×18
                            // rectangle at (+1,+1).
                            e.Graphics.FillRectangle(Brushes.PaleTurquoise, new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2));
                        }
                        else
                        {
                            e.Graphics.FillRectangle(Brushes.LavenderBlush, new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2));
                        }
                    }
                    else
                    {
                        // This is reached only when the count above was nonzero, so First finds a
                        // match.
                        WyjatekPracy w = harmonogramPracy.GlownyHarmonogrampracy.WyjatkiPracy.Where(v => v.NaDzien == e.Date.Date && v.Aktywny).First();
                        if (w.DzienPracujacy)
                        {
                            e.Graphics.FillRectangle(Brushes.Aquamarine, new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2));
                        }
                        else
                        {
                            e.Graphics.FillRectangle(Brushes.Pink, new Rectangle(e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2));
                        }
                    }
                }
            }
            // Blanking runs even when no schedule is set. Handled suppresses the default drawing,
            // so no day number appears.
            if (minDate != DateTime.MinValue && e.Date.Date < minDate)
            {
                // Fills the whole cell rather than the inset rectangle, so nothing of the cell
                // shows.
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                e.Handled = true;
            }
            // A date past the upper bound gets the same blanking; both checks can never be true
            // for one date unless MinDate is later than MaxDate.
            if (maxDate != DateTime.MaxValue && e.Date.Date > maxDate)
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Jumps to today without checking it against MinDate or MaxDate here.
        /// </summary>
        private void f_dzisiaj_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            f_kalendarz.DateTime = DateTime.Today;
        }

        /// <summary>
        /// Only the designer container is disposed here; child controls are released through the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the navigator with its own today button turned off. The link stands in for that
        /// button. It is added to Controls before the docked navigator, so it sits above the
        /// navigator at (117,144), near the bottom of the 270×170 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.f_kalendarz = new DevExpress.XtraScheduler.DateNavigator();
            this.f_dzisiaj = new adLinkLabel();
            ((ISupportInitialize)(this.f_kalendarz)).BeginInit();
            this.SuspendLayout();
            // 
            // f_kalendarz
            // 
            this.f_kalendarz.AppearanceCalendar.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.f_kalendarz.AppearanceCalendar.Options.UseFont = true;
            this.f_kalendarz.AppearanceCalendar.Options.UseTextOptions = true;
            this.f_kalendarz.AppearanceCalendar.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.f_kalendarz.AppearanceWeekNumber.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.f_kalendarz.AppearanceWeekNumber.Options.UseFont = true;
            this.f_kalendarz.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_kalendarz.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_kalendarz.DateTime = new DateTime(2016, 12, 15, 0, 0, 0, 0);
            this.f_kalendarz.Dock = DockStyle.Fill;
            this.f_kalendarz.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.f_kalendarz.HotDate = null;
            this.f_kalendarz.Location = new Point(0, 0);
            this.f_kalendarz.LookAndFeel.SkinName = "Office 2010 Silver";
            this.f_kalendarz.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_kalendarz.Name = "f_kalendarz";
            this.f_kalendarz.ShowTodayButton = false;
            this.f_kalendarz.Size = new Size(270, 170);
            this.f_kalendarz.TabIndex = 0;
            this.f_kalendarz.EditDateModified += new EventHandler(this.f_kalendarz_EditDateModified);
            this.f_kalendarz.CustomDrawDayNumberCell += new DevExpress.XtraEditors.Calendar.CustomDrawDayNumberCellEventHandler(this.f_kalendarz_CustomDrawDayNumberCell);
            // 
            // f_dzisiaj
            // 
            this.f_dzisiaj.ActiveLinkColor = Color.FromArgb(51, 153, 255);
            this.f_dzisiaj.AutoSize = true;
            this.f_dzisiaj.BackColor = Color.White;
            this.f_dzisiaj.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.f_dzisiaj.LinkColor = Color.FromArgb(64, 64, 64);
            this.f_dzisiaj.Location = new Point(117, 144);
            this.f_dzisiaj.Name = "f_dzisiaj";
            this.f_dzisiaj.Size = new Size(45, 16);
            this.f_dzisiaj.TabIndex = 1;
            this.f_dzisiaj.TabStop = true;
            this.f_dzisiaj.Text = "Dzisiaj";
            this.f_dzisiaj.LinkClicked += new LinkLabelLinkClickedEventHandler(this.f_dzisiaj_LinkClicked);
            // 
            // adCalendar
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.f_dzisiaj);
            this.Controls.Add(this.f_kalendarz);
            this.Name = "adCalendar";
            this.Size = new Size(270, 170);
            ((ISupportInitialize)(this.f_kalendarz)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
