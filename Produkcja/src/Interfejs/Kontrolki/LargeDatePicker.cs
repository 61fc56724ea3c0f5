/*
 * Provides a touch-sized date picker as a drop-down. The designer-built panel is handed to the
 * adDropDownControl base as its drop-down content, and every button shifts the date held by the
 * DevExpress DateNavigator. Wybrana_data is the one place that writes the calendar, the year and
 * month labels and the control's Text, so each navigation handler just reassigns it. Each user
 * action first raises Dotknieto. Closing raises Wybrano, and the whole-month button raises
 * CalyMiesiac before closing.
 */
using System;
using System.Windows.Forms;
using adKontrolki;

namespace Produkcja.Interfejs.Kontrolki
{
    public partial class LargeDatePicker : adKontrolki.adDropDownControl
    {
        /// <summary>
        /// Raised from dropContainer_Closed after the base handling, with this control as sender
        /// and null arguments, so it follows every close that reaches that override.
        /// </summary>
        public event EventHandler Wybrano;
        public event EventHandler CalyMiesiac;

        /// <summary>
        /// Raised with null sender and null arguments at the start of each button or calendar
        /// click, before the date changes or the drop-down closes.
        /// </summary>
        public event EventHandler Dotknieto;
        public DateTime Wybrana_data
        {
            get
            {
                return f_kalendarz.DateTime;
            }
            // DateTime.MinValue serves as the empty value: the calendar still receives it, but the
            // labels and Text are blanked. Otherwise Text reads day, month name and year, so 6
            // November 2015 gives "6 Listopad 2015".
            set
            {
                f_kalendarz.DateTime = value;
                if (value == DateTime.MinValue)
                {
                    f_rok.Text = "";
                    f_miesiac.Text = "";
                    Text = "";
                }
                else
                {
                    f_rok.Text = value.Year.ToString();
                    f_miesiac.Text = Miesiac(value.Month);
                    Text = value.Day.ToString() + " " + Miesiac(value.Month) + " " + value.Year.ToString();
                }
            }
        }

        /// <summary>
        /// Maps 1 to 12 to capitalised Polish month names, and any other number to an empty string.
        /// </summary>
        string Miesiac(int miesiac)
        {
            if (miesiac == 1) return "Styczeń";
            else if (miesiac == 2) return "Luty";
            else if (miesiac == 3) return "Marzec";
            else if (miesiac == 4) return "Kwiecień";
            else if (miesiac == 5) return "Maj";
            else if (miesiac == 6) return "Czerwiec";
            else if (miesiac == 7) return "Lipiec";
            else if (miesiac == 8) return "Sierpień";
            else if (miesiac == 9) return "Wrzesień";
            else if (miesiac == 10) return "Październik";
            else if (miesiac == 11) return "Listopad";
            else if (miesiac == 12) return "Grudzień";
            else return "";
        }

        public LargeDatePicker()
        {
            InitializeComponent();

            // Must follow InitializeComponent so that panel2, holding all buttons and the
            // calendar, already exists when it is given to the base drop-down.
            InitializeDropDown(panel2);

            Otwarto += LargeDatePicker_Otwarto;
        }

        /// <summary>
        /// Opening with no date chosen starts at today's date, so the arrow buttons have a real
        /// date to shift.
        /// </summary>
        void LargeDatePicker_Otwarto(object sender, EventArgs e)
        {
            if(Wybrana_data == DateTime.MinValue)
            {
                Wybrana_data = DateTime.Today;
            }
        }

        /// <summary>
        /// Hides the whole-month button and lets the today button span all four table columns, so
        /// the row is not left half empty.
        /// </summary>
        public void UkryjCalyMiesiac()
        {
            f_calyMiesiac.Visible = false;
            tableLayoutPanel1.SetColumnSpan(f_dzisiaj, 4);
        }
        private void f_rok_minus_Click(object sender, EventArgs e)
        {
            if (Dotknieto != null)
                Dotknieto(null, null);
            // AddYears keeps the month and day, except that 29 February becomes 28 February in a
            // non-leap year.
            Wybrana_data = Wybrana_data.AddYears(-1);
        }

        private void f_rok_plus_Click(object sender, EventArgs e)
        {
            if (Dotknieto != null)
                Dotknieto(null, null);
            Wybrana_data = Wybrana_data.AddYears(1);
        }

        private void f_miesiac_minus_Click(object sender, EventArgs e)
        {
            if (Dotknieto != null)
                Dotknieto(null, null);
            // AddMonths clamps the day to the target month's length, so 31 March 2015 minus one
            // month gives 28 February 2015.
            Wybrana_data = Wybrana_data.AddMonths(-1);
        }

        private void f_miesiac_plus_Click(object sender, EventArgs e)
        {
            if (Dotknieto != null)
                Dotknieto(null, null);
            Wybrana_data = Wybrana_data.AddMonths(1);
        }

        private void f_dzisiaj_Click(object sender, EventArgs e)
        {
            if (Dotknieto != null)
                Dotknieto(null, null);
            // Takes today from Ustawienia.Handler.CzasNow with the time stripped, not from
            // DateTime.Today as the opening handler does.
            Wybrana_data = Ustawienia.Handler.CzasNow.Date;
        }

        /// <summary>
        /// A date picked directly in the calendar bypasses the Wybrana_data setter, so the labels
        /// and Text are refreshed here from the calendar's value.
        /// </summary>
        private void f_kalendarz_EditDateModified(object sender, EventArgs e)
        {
            f_rok.Text = f_kalendarz.DateTime.Year.ToString();
            f_miesiac.Text = Miesiac(f_kalendarz.DateTime.Month);
            Text = Wybrana_data.Day.ToString() + " " + Miesiac(Wybrana_data.Month) + " " + Wybrana_data.Year.ToString();
        }

        private void f_ok_Click(object sender, EventArgs e)
        {
            if (Dotknieto != null)
                Dotknieto(null, null);
            // Skips closing when the drop-down is already closed or closing, so a repeated tap
            // cannot close it twice.
            if (DropState == eDropState.Closed || DropState == eDropState.Closing)
                return;
            CloseDropDown();
        }

        public override void dropContainer_Closed(object sender, FormClosedEventArgs e)
        {
            base.dropContainer_Closed(sender, e);
            if (Wybrano != null)
                Wybrano(this, null);
        }

        private void f_dzien_minus_Click(object sender, EventArgs e)
        {
            if (Dotknieto != null)
                Dotknieto(null, null);
            Wybrana_data = Wybrana_data.AddDays(-1);
        }

        private void f_dzien_plus_Click(object sender, EventArgs e)
        {
            if (Dotknieto != null)
                Dotknieto(null, null);
            Wybrana_data = Wybrana_data.AddDays(1);
        }

        private void f_calyMiesiac_Click(object sender, EventArgs e)
        {
            if (Dotknieto != null)
                Dotknieto(null, null);
            // CalyMiesiac is raised before CloseDropDown, so its handlers run while the drop-down
            // is still open and before Wybrano.
            if (DropState == eDropState.Closed || DropState == eDropState.Closing)
                return;
            if (CalyMiesiac != null)
                CalyMiesiac(sender, e);
            CloseDropDown();
        }

        private void f_kalendarz_Click(object sender, EventArgs e)
        {
            if (Dotknieto != null)
                Dotknieto(null, null);
        }

        private void LargeDatePicker_Load(object sender, EventArgs e)
        {

        }
    }
}
