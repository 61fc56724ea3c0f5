/*
 * A drop-down date picker built on adDropDownControl, whose drop-down area is panel2 with year,
 * month and day stepping buttons, a calendar, and Today, whole-month and OK buttons. Every date
 * change goes through Wybrana_data, which writes the calendar's date and refreshes the year and
 * month labels and the control's own Text, using Polish month names from Miesiac. Each button
 * handler first raises Dotknieto with null sender and arguments, then acts. OK and the whole-month
 * button close the drop-down, and the close handler raises Wybrano.
 */
using System;
using System.Windows.Forms;
using adKontrolki;

namespace melnoLia
{
    public partial class adLargeDatePicker : adDropDownControl
    {
        public adLargeDatePicker()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because panel2 exists only after that call.
            InitializeDropDown(panel2);
            Otwarto += adLargeDatePicker_Otwarto;

        }

        void adLargeDatePicker_Otwarto(object sender, EventArgs e)
        {
            // DateTime.MinValue stands for "no date"; on opening it is replaced by today so the
            // stepping buttons start from a real date.
            if (Wybrana_data == DateTime.MinValue)
            {
                Wybrana_data = DateTime.Today;
            }
        }

        #region Public
        public event EventHandler Wybrano;
        public event EventHandler CalyMiesiac;
        public event EventHandler Dotknieto;
        private bool bezCalyMiesica = false;
        /// <summary>
        /// True hides the whole-month button and lets Today span all four columns; false restores a
        /// span of two and shows the button again.
        /// </summary>
        public bool BezCalyMiesica
        {
            get { return bezCalyMiesica; }
            set
            {
                bezCalyMiesica = value;
                if (bezCalyMiesica)
                {
                    f_calyMiesiac.Visible = false;
                    tableLayoutPanel1.SetColumnSpan(f_dzisiaj, 4);
                }
                else
                {
                    tableLayoutPanel1.SetColumnSpan(f_dzisiaj, 2);
                    f_calyMiesiac.Visible = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Same layout change as setting BezCalyMiesica to true, but bezCalyMiesica keeps its
        /// value, so the property getter does not reflect this call.
        /// </summary>
        public void UkryjCalyMiesiac()
        {
            
            f_calyMiesiac.Visible = false;
            tableLayoutPanel1.SetColumnSpan(f_dzisiaj, 4);
            
        }

        #region Wlasciwosci
        /// <summary>
        /// The getter reads the calendar directly, so no separate field is kept. In the setter,
        /// MinValue blanks both labels and Text; otherwise, for example, 6 November 2015 gives
        /// labels "2015" and "Listopad" and Text "6 Listopad 2015".
        /// </summary>
        public DateTime Wybrana_data
        {
            get { return f_kalendarz.DateTime; }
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
        #endregion
        #region EventHandlers

        private void f_rok_minus_Click(object sender, EventArgs e)
        {
            if (Dotknieto != null)
                Dotknieto(null, null);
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
            // AddMonths clamps to the last day of the target month, so stepping back from 31 March
            // gives 28 or 29 February.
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
            Wybrana_data = DateTime.Today;
        }

        /// <summary>
        /// Refreshes the labels after a date is picked in the calendar; Wybrana_data reads the same
        /// calendar value, so both halves show one date. No Dotknieto is raised here.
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
            
            // Clicks during the Dropping or Closing states are ignored, so CloseDropDown is not
            // started while a transition is already in progress.
            if (DropState == eDropState.Dropping || DropState == eDropState.Closing)
                return;
            CloseDropDown();
        }

        /// <summary>
        /// Wybrano is raised only after the base close handling, and for any close that reaches
        /// this override, not just one started by OK.
        /// </summary>
        public override void dropContainer_Closed(object sender, FormClosedEventArgs e)
        {
            base.dropContainer_Closed(sender, e);

            if (Wybrano != null)
                Wybrano(this, null);
        }

        /// <summary>
        /// Maps 1 to 12 onto capitalised Polish month names; any other number gives an empty
        /// string.
        /// </summary>
        private string Miesiac(int miesiac)
        {

            if (miesiac == 1)
                return "Styczeń";
            else if (miesiac == 2)
                return "Luty";
            else if (miesiac == 3)
                return "Marzec";
            else if (miesiac == 4)
                return "Kwiecień";
            else if (miesiac == 5)
                return "Maj";
            else if (miesiac == 6)
                return "Czerwiec";
            else if (miesiac == 7)
                return "Lipiec";
            else if (miesiac == 8)
                return "Sierpień";
            else if (miesiac == 9)
                return "Wrzesień";
            else if (miesiac == 10)
                return "Październik";
            else if (miesiac == 11)
                return "Listopad";
            else if (miesiac == 12)
                return "Grudzień";
            else
                return "";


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
            
            if (DropState == eDropState.Dropping || DropState == eDropState.Closing)
                return;

            // CalyMiesiac gets the button's own sender and arguments and runs before
            // CloseDropDown, so its handlers run before Wybrano.
            if (this.CalyMiesiac != null)
                this.CalyMiesiac(sender, e);


            CloseDropDown();
        }
        #endregion

        private void f_kalendarz_Click(object sender, EventArgs e)
        {
            // Only reports the touch; the date display is updated by the EditDateModified handler.
            if (Dotknieto != null)
                Dotknieto(null, null);
        }

        private void LargeDatePicker_Load(object sender, EventArgs e)
        {

        }


        

        
    }
}
