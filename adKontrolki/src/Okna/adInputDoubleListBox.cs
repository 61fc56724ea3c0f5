/*
 * A dialog for picking one item from each of two drop-down lists, built on adInputBox. ShowDialog
 * clears the fields, builds both lists with adInputListBox.UtworzListe, adds them and shows the
 * window modally. OK calls Sprawdz, which keeps the window open while a required list is unset.
 * The results are stored only after OK, so Cancel keeps the previous values.
 */
using System.Windows.Forms;

namespace adKontrolki.Okna
{
    /// <summary>
    /// Okno wyboru po jednej pozycji z dwóch list; ResultValue i Result2Value to wybrane pozycje.
    /// </summary>
    public class adInputDoubleListBox<T1, T2> : adInputBox
    {
        private ComboBox f_lista1;
        private ComboBox f_lista2;
        /// <summary>
        /// Kept in a field because Sprawdz runs later, from the OK click, when ShowDialog's
        /// parameters are out of reach.
        /// </summary>
        private bool wymagane;

        public T1 ResultValue { get; private set; }
        public T2 Result2Value { get; private set; }

        /// <param name="wymagane">Czy obie pozycje muszą być wybrane (nie "brak wyboru").</param>
        public DialogResult ShowDialog(string tytul, string opis, T1[] lista1, string opis2, T2[] lista2, string napisDefault1 = null, T1 wybrany1 = default(T1), string napisDefault2 = null, T2 wybrany2 = default(T2), bool wymagane = false)
        {
            Przygotuj(tytul);
            this.wymagane = wymagane;
            f_lista1 = adInputListBox<T1>.UtworzListe(lista1, napisDefault1, wybrany1);
            f_lista2 = adInputListBox<T2>.UtworzListe(lista2, napisDefault2, wybrany2);
            DodajPole(opis, f_lista1);
            DodajPole(opis2, f_lista2);
            ActiveControl = f_lista1;
            DialogResult wynik = ShowDialog();
            if (wynik == DialogResult.OK)
            {
                ResultValue = adInputListBox<T1>.Wybrana(f_lista1);
                Result2Value = adInputListBox<T2>.Wybrana(f_lista2);
            }
            return wynik;
        }

        protected override bool Sprawdz()
        {
            // The "brak wyboru" item holds default, so for reference types Wybrana returns null
            // and OK is refused.
            if (wymagane && (adInputListBox<T1>.Wybrana(f_lista1) == null || adInputListBox<T2>.Wybrana(f_lista2) == null))
            {
                MessageBox.Show("Wybierz obie pozycje.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
    }
}
