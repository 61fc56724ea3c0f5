/*
 * Asks for one text in a dialog built on adInputBox. The text box and the empty-text rule are kept
 * in fields so the Sprawdz override can check the entry. On OK the text goes to ResultValue.
 */
using System.Windows.Forms;

namespace adKontrolki.Okna
{
    /// <summary>
    /// Okno podania tekstu; ResultValue to wpisany tekst.
    /// </summary>
    public class adInputTextBox : adInputBox
    {
        private TextBox f_tekst;
        /// <summary>
        /// Set on each call. It is false by default here, so empty text is refused unless the
        /// caller allows it.
        /// </summary>
        private bool pustyDozwolony;

        public string ResultValue { get; private set; }

        /// <param name="pustyDozwolony">Czy można zatwierdzić pusty tekst.</param>
        /// <param name="wielowierszowy">Czy pole ma kilka wierszy.</param>
        public DialogResult ShowDialog(string tytul, string opis, string wartosc = "", bool pustyDozwolony = false, bool wielowierszowy = false)
        {
            Przygotuj(tytul);
            this.pustyDozwolony = pustyDozwolony;
            // A null start text becomes empty. A multi-line box takes Enter as a new line and gets
            // a vertical scroll bar.
            f_tekst = new TextBox { Text = wartosc ?? "", Multiline = wielowierszowy, AcceptsReturn = wielowierszowy, ScrollBars = wielowierszowy ? ScrollBars.Vertical : ScrollBars.None };
            if (wielowierszowy) f_tekst.Height = 120;
            DodajPole(opis, f_tekst);
            ActiveControl = f_tekst;
            DialogResult wynik = ShowDialog();
            if (wynik == DialogResult.OK) ResultValue = f_tekst.Text;
            return wynik;
        }

        protected override bool Sprawdz()
        {
            // Whitespace-only text also fails, through Trim, and the user is warned. ResultValue
            // keeps the text untrimmed.
            if (!pustyDozwolony && f_tekst.Text.Trim().Length == 0)
            {
                MessageBox.Show("Wpisz wartość.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
    }
}
