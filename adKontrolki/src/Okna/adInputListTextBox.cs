/*
 * Shows a dialog with a list from adInputListBox<T>.UtworzListe and a text box, and on OK stores
 * the chosen item and the text. The controls and the empty-text rule are kept in fields so the
 * Sprawdz override can check the text while the dialog is open.
 */
using System.Windows.Forms;

namespace adKontrolki.Okna
{
    /// <summary>
    /// Okno wyboru pozycji z listy i podania tekstu; ResultListValue i ResultTextValue.
    /// </summary>
    public class adInputListTextBox<T> : adInputBox
    {
        private ComboBox f_lista;
        private TextBox f_tekst;
        /// <summary>
        /// Set on each call. It is true by default here, so empty text is accepted unless the
        /// caller forbids it.
        /// </summary>
        private bool pustyDozwolony;

        public T ResultListValue { get; private set; }
        public string ResultTextValue { get; private set; }

        /// <param name="pustyDozwolony">Czy można zatwierdzić pusty tekst.</param>
        /// <param name="wielowierszowy">Czy pole tekstu ma kilka wierszy.</param>
        public DialogResult ShowDialog(string tytul, string opisListy, T[] lista, string napisDefault, T wybrany, string opisTekstu, string tekst, bool pustyDozwolony = true, bool wielowierszowy = false)
        {
            Przygotuj(tytul);
            this.pustyDozwolony = pustyDozwolony;
            f_lista = adInputListBox<T>.UtworzListe(lista, napisDefault, wybrany);
            f_tekst = new TextBox { Text = tekst ?? "", Multiline = wielowierszowy, AcceptsReturn = wielowierszowy };
            // A multi-line box is given 120 pixels of height, and AcceptsReturn lets Enter type a
            // new line in it.
            if (wielowierszowy) f_tekst.Height = 120;
            DodajPole(opisListy, f_lista);
            DodajPole(opisTekstu, f_tekst);
            ActiveControl = f_lista;
            DialogResult wynik = ShowDialog();
            if (wynik == DialogResult.OK)
            {
                ResultListValue = adInputListBox<T>.Wybrana(f_lista);
                ResultTextValue = f_tekst.Text;
            }
            return wynik;
        }

        protected override bool Sprawdz()
        {
            // Whitespace-only text counts as empty because of Trim, e.g. "   ". ResultTextValue
            // still receives the untrimmed text.
            if (!pustyDozwolony && f_tekst.Text.Trim().Length == 0)
            {
                MessageBox.Show("Wpisz wartość.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The check fails after the user is warned.
                return false;
            }
            return true;
        }
    }
}
