/*
 * A touch-screen row for viewing and editing one numeric custom field. Assigning Pole fills the
 * caption, range hint, decimal places and step from a PoleWlasne, or turns the row into a
 * read-only display for computed fields. Value treats decimal.MinValue stored in f_numer as
 * "empty". Every edit raises ZmianaWartosci, then colours the editor against Par_Min/Par_Max and
 * clamps it to Par_MinValue/Par_MaxValue, so the two pairs of limits play different roles. Pole
 * must be assigned before the user touches the row, because the handlers read it without a null
 * check.
 */
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.Layout;
using adWspolne;
using Produkcja.IndywidualneRozwiazania;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza.PolaWlasneDotykowe
{
    public partial class C_PoleLiczba : UserControl
    {

        /// <summary>
        /// Set only through the Pole setter and read by every handler.
        /// </summary>
        private PoleWlasne pole;
        public event EventHandler ZmianaWartosci;
        /// <summary>
        /// Set in f_numer_Enter when focus came from a left click, and cleared by the next
        /// MouseDown, which reselects the text.
        /// </summary>
        private bool selectByMouse = false;

        public PoleWlasne Pole
        {
            get { return pole; }
            set
            {
                pole = value;

                // For example, Nazwa "T1" and Opis "Temp" give "T1-Temp:".
                f_nazwa.Text = value.Nazwa + "-" + value.Opis + ":";

                f_numer.DecimalPlaces = value.MiejscPoPrzecinku();

                if (value.Rodzaj == RodzajPola.Liczba)
                {
                    f_przycisk.Text = "(wyczyść)";

                    // One of three captions is chosen by which bounds exist. With neither bound,
                    // f_minMax keeps its current text.
                    if (value.Par_Min != null && value.Par_Max != null)
                        f_minMax.Text = "Zakres: " + value.Par_Min.Value.ToString(value.Format) + " do " + value.Par_Max.Value.ToString(value.Format);

                    if (value.Par_Min != null && value.Par_Max == null)
                        f_minMax.Text = "Minimum: " + value.Par_Min.Value.ToString(value.Format);

                    if (value.Par_Min == null && value.Par_Max != null)
                        f_minMax.Text = "Maksimum: " + value.Par_Max.Value.ToString(value.Format);


                    // The step is used only if it stays positive after rounding to the field's
                    // decimal places. For example, 0.004 with 2 places rounds to 0.00, so the
                    // current increment is kept.
                    if (value.Par_Skok != null && value.Par_Skok > 0 && Math.Round((decimal)value.Par_Skok, value.MiejscPoPrzecinku()) > 0)
                        f_numer.Increment = Math.Round((decimal)value.Par_Skok, value.MiejscPoPrzecinku());


                }

                // Computed fields get no buttons. Columns 2 to 4 hold the suffix, minus and plus
                // cells, and they collapse to zero width, which also hides the suffix. Column 5
                // keeps its width with the hidden button.
                if (value.Rodzaj == RodzajPola.WynikMath_Liczba || value.Rodzaj == RodzajPola.WynikSQL_Liczba)
                {
                    f_minus.Visible = false;
                    f_plus.Visible = false;
                    f_przycisk.Visible = false;

                    tableLayoutPanel1.ColumnStyles[2].Width = 0;
                    tableLayoutPanel1.ColumnStyles[3].Width = 0;
                    tableLayoutPanel1.ColumnStyles[4].Width = 0;


                    f_numer.ReadOnly = true;
                    f_numer.Enabled = false;

                }
            }
        }

        /// <summary>
        /// decimal.MinValue works as the empty marker, so a real value equal to it would read back
        /// as null.
        /// </summary>
        public decimal? Value
        {
            get
            {
                if (f_numer.Value == decimal.MinValue)
                    return null;

                return f_numer.Value;
            }
            set
            {
                if (value == null)
                {
                    f_numer.Value = decimal.MinValue;
                    // A white foreground makes the stored marker number unreadable.
                    f_numer.ForeColor = Color.White;
                }
                else
                {
                    f_numer.Value = ((decimal?)value).NaDecimal();
                    f_numer.ForeColor = Color.Black;
                }
            }
        }

        public bool OddRow
        {
            set
            {
                // Only true has an effect. Setting false does not restore the default colours.
                if (value == true)
                {
                    BackColor = Color.FromArgb(195, 195, 195);
                    tableLayoutPanel1.BackColor = Color.FromArgb(195, 195, 195); ;
                    f_nazwa.BackColor = Color.FromArgb(195, 195, 195);
                }
            }
        }

        public string Sufix
        {
            set
            {
                f_sufix.Text = value;
            }
        }

        public C_PoleLiczba()
        {
            InitializeComponent();

            // The limits are widened to the full decimal range so the marker and any typed value
            // are accepted. The field's own limits are applied later in OgraniczWartosc.
            f_numer.Minimum = decimal.MinValue;
            f_numer.Maximum = decimal.MaxValue;
        }

        /// <summary>
        /// Clamps against the hard limits Par_MinValue/Par_MaxValue, not the Par_Min/Par_Max shown
        /// in the caption. For example, with Par_MaxValue 10, a typed 12 becomes 10. Read-only rows
        /// are never changed.
        /// </summary>
        private void OgraniczWartosc()
        {
            if (!f_numer.ReadOnly)
            {
                if (pole.Par_MinValue != null)
                {
                    if (f_numer.Value < pole.Par_MinValue.Value)
                        f_numer.Value = pole.Par_MinValue.Value;
                }
                if (pole.Par_MaxValue != null)
                {
                    if (f_numer.Value > pole.Par_MaxValue.Value)
                        f_numer.Value = pole.Par_MaxValue.Value;
                }
            }
        }

        private void f_przycisk_Click(object sender, EventArgs e)
        {
            // Clearing works only for plain Liczba fields. The event is raised here as well as
            // from the Value setter's change.
            if (pole.Rodzaj == RodzajPola.Liczba)
            {
                Value = null;
                if (ZmianaWartosci != null)
                    ZmianaWartosci(this, e);
            }

        }

        /// <summary>
        /// Listeners are told first, then the colour is set, then the value is clamped. For
        /// example, with Par_Min 5 and Par_Max 10: 7 turns green, 11 pink, and 10 yellow, because
        /// the equality checks run last and override.
        /// </summary>
        private void f_numer_EditValueChanged(object sender, EventArgs e)
        {
            if (ZmianaWartosci != null)
                ZmianaWartosci(this, e);

            // An empty value keeps a white background.
            f_numer.BackColor = Color.White;


            if (Value != null)
            {

                f_numer.BackColor = Color.LightGreen;

                if (Pole.Par_Min != null && Value.Value < Pole.Par_Min.Value)
                    f_numer.BackColor = Color.LightPink;

                if (Pole.Par_Max != null && Value.Value > Pole.Par_Max.Value)
                    f_numer.BackColor = Color.LightPink;

                if (Pole.Par_Min != null && Value.Value == Pole.Par_Min.Value)
                    f_numer.BackColor = Color.LightYellow;

                if (Pole.Par_Max != null && Value.Value == Pole.Par_Max.Value)
                    f_numer.BackColor = Color.LightYellow;

                OgraniczWartosc();

            }
        }

        /// <summary>
        /// An empty editor gets a starting value on focus. With both bounds it uses the midpoint,
        /// for example 4 and 10 give 7. Otherwise it uses Par_Min, then Par_MinValue, then 0. With
        /// only Par_Max set, Par_Min is null, so Par_MinValue or 0 is used.
        /// </summary>
        private void f_numer_Enter(object sender, EventArgs e)
        {
            if (!f_numer.ReadOnly)
            {
                if (Value == null)
                {
                    if (Pole.Par_Min != null && Pole.Par_Max != null)
                        Value = (Pole.Par_Min.Value + Pole.Par_Max.Value) / 2;
                    else
                    {
                        if (Pole.Par_Min == null)
                        {
                            if (Pole.Par_MinValue == null)
                                Value = 0;
                            else
                                Value = Pole.Par_MinValue.Value;
                        }
                        else
                            Value = Pole.Par_Min.Value;
                    }

                }

                if (!Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa)
                    adKlawiaturaEkranowa.Pokaz(Ustawienia.Handler.ParametryOgolne.TrybTabletuSR);
                // Pending messages are processed before the text is selected. Select(0, 100)
                // covers up to 100 characters.
                Application.DoEvents();
                f_numer.Select();
                f_numer.Select(0, 100);
                if (Control.MouseButtons == MouseButtons.Left)
                {
                    selectByMouse = true;
                }
            }
        }
        private void f_numer_Leave(object sender, EventArgs e)
        {
            // In tablet mode the on-screen keyboard stays visible after focus leaves.
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) adKontrolki.adKlawiaturaEkranowa.Ukryj();
        }

        /// <summary>
        /// From empty, minus starts at the upper end: Par_Max, then Par_MaxValue, then 0. When
        /// OBECNY_NIP equals the constant compared here and both bounds exist, the midpoint
        /// replaces that start. Otherwise one Increment is subtracted, and the value-changed
        /// handler then clamps the result.
        /// </summary>
        private void f_minus_Click(object sender, EventArgs e)
        {

            if (Value == null)
            {
                if (Pole.Par_Max != null)
                    Value = Pole.Par_Max.Value;
                else
                {
                    if (Pole.Par_MaxValue != null)
                        Value = Pole.Par_MaxValue;
                    else
                    {
                        Value = 0;
                    }
                }

                if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Obsarex)
                {
                    if (Pole.Par_Min != null && Pole.Par_Max != null)
                        Value = (Pole.Par_Min.Value + Pole.Par_Max.Value) / 2;
                }
            }
            else
                Value = Value - f_numer.Increment;

        }

        /// <summary>
        /// Mirrors f_minus_Click from the lower end: Par_Min, then Par_MinValue, then 0, with the
        /// same midpoint override.
        /// </summary>
        private void f_plus_Click(object sender, EventArgs e)
        {
            if (Value == null)
            {
                if (Pole.Par_Min != null)
                    Value = Pole.Par_Min.Value;
                else
                {
                    if (Pole.Par_MinValue != null)
                        Value = Pole.Par_MinValue;
                    else
                    {
                        Value = 0;
                    }
                }

                if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Obsarex)
                {
                    if (Pole.Par_Min != null && Pole.Par_Max != null)
                        Value = (Pole.Par_Min.Value + Pole.Par_Max.Value) / 2;
                }
            }
            else
                Value = Value + f_numer.Increment;


        }

        private void f_numer_Click(object sender, EventArgs e)
        {
        }

        private void f_nazwa_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Locks the row. Increment 0 makes stepping a no-op and all three buttons are disabled. An
        /// empty value hides the editor behind a white bordered panel, and a filled value gets a
        /// grey frame.
        /// </summary>
        public void Zablokuj()
        {
            f_numer.ReadOnly = true;
            f_numer.Increment = 0;
            f_plus.Enabled = false;
            f_minus.Enabled = false;
            f_przycisk.Enabled = false;

            if (Value == null)
            {
                f_numer.Visible = false;
                panel4.BorderStyle = BorderStyle.FixedSingle;
                panel4.BackColor = Color.White;
            }
            else
            {
                panel4.BackColor = Color.DarkGray;
                f_numer.Refresh();
            }
        }

        /// <summary>
        /// Reselects the whole text once after a mouse-driven entry, so the focusing click leaves
        /// the text selected.
        /// </summary>
        private void f_numer_MouseDown(object sender, MouseEventArgs e)
        {
            if (selectByMouse)
            {
                f_numer.Select(0, 100);
                selectByMouse = false;
            }
        }
    }
}
