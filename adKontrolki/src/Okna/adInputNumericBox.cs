/*
 * Asks for one number through a NumericUpDown set to the given range, decimal places and step. The
 * start value is clamped into range and all its text is selected. On OK the number goes to
 * ResultValue.
 */
using System;
using System.Windows.Forms;

namespace adKontrolki.Okna
{
    /// <summary>
    /// Okno podania liczby z zakresu min–max; ResultValue to podana liczba.
    /// </summary>
    public class adInputNumericBox : adInputBox
    {
        public decimal ResultValue { get; private set; }

        public DialogResult ShowDialog(string tytul, string opis, decimal wartosc, decimal min, decimal max, int miejscPoPrzecinku, decimal krok)
        {
            Przygotuj(tytul);
            // Maximum is at least min, so a max below min leaves only min: min 10 and max 5 give
            // the range 10–10.
            NumericUpDown f_liczba = new NumericUpDown { Minimum = min, Maximum = Math.Max(min, max), DecimalPlaces = miejscPoPrzecinku, Increment = krok, TextAlign = HorizontalAlignment.Right };
            // Clamped because NumericUpDown rejects a Value outside Minimum–Maximum.
            f_liczba.Value = Math.Max(f_liczba.Minimum, Math.Min(f_liczba.Maximum, wartosc));
            DodajPole(opis, f_liczba);
            ActiveControl = f_liczba;
            // Selecting all the text lets the first keystroke replace the start value.
            f_liczba.Select(0, f_liczba.Text.Length);
            DialogResult wynik = ShowDialog();
            if (wynik == DialogResult.OK) ResultValue = f_liczba.Value;
            return wynik;
        }
    }
}
