/*
 * Shows a dialog with a list built by adInputListBox<T>.UtworzListe and a check box below it. On
 * OK it reads the chosen item through adInputListBox<T>.Wybrana and the check state into the two
 * result properties.
 */
using System.Windows.Forms;

namespace adKontrolki.Okna
{
    /// <summary>
    /// Okno wyboru pozycji z listy z dodatkowym polem wyboru; ResultListValue i ResultBoolValue.
    /// </summary>
    public class adInputListCheckBox<T> : adInputBox
    {
        public T ResultListValue { get; private set; }
        public bool ResultBoolValue { get; private set; }

        public DialogResult ShowDialog(string tytul, string opisListy, T[] lista, string napisDefault, T wybrany, string opisPola, string tekstPola, bool zaznaczone = false)
        {
            Przygotuj(tytul);
            ComboBox f_lista = adInputListBox<T>.UtworzListe(lista, napisDefault, wybrany);
            CheckBox f_pole = new CheckBox { Text = tekstPola, Checked = zaznaczone, AutoSize = true };
            DodajPole(opisListy, f_lista);
            DodajPole(opisPola, f_pole);
            ActiveControl = f_lista;
            DialogResult wynik = ShowDialog();
            // Both results are written only on OK. After Cancel they keep their earlier values,
            // default(T) and false at first.
            if (wynik == DialogResult.OK)
            {
                ResultListValue = adInputListBox<T>.Wybrana(f_lista);
                ResultBoolValue = f_pole.Checked;
            }
            return wynik;
        }
    }
}
