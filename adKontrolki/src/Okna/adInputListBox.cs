using System.Linq;
using System.Windows.Forms;

namespace adKontrolki.Okna
{
    /// <summary>
    /// Okno wyboru jednej pozycji z listy. Gdy podano napisDefault, na początku listy jest pozycja
    /// z tym napisem oznaczająca brak wyboru (ResultValue = default(T)).
    /// </summary>
    public class adInputListBox<T> : adInputBox
    {
        public T ResultValue { get; private set; }

        /// <summary>
        /// Lista wyboru z pozycją "brak wyboru" (gdy napisDefault niepusty) i pozycjami lista;
        /// zaznaczona jest pozycja wybrany, a bez niej pierwsza.
        /// </summary>
        internal static ComboBox UtworzListe(T[] lista, string napisDefault, T wybrany)
        {
            ComboBox f_lista = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            if (!string.IsNullOrEmpty(napisDefault))
                f_lista.Items.Add(new Item<T>(default(T), napisDefault));
            foreach (T pozycja in lista ?? new T[0])
                f_lista.Items.Add(new Item<T>(pozycja, pozycja == null ? "" : pozycja.ToString()));
            int zaznaczona = wybrany == null ? -1 : f_lista.Items.Cast<Item<T>>().ToList().FindIndex(i => Equals(i.Value, wybrany));
            if (zaznaczona < 0 && f_lista.Items.Count > 0) zaznaczona = 0;
            f_lista.SelectedIndex = zaznaczona;
            return f_lista;
        }

        internal static T Wybrana(ComboBox f_lista)
        {
            Item<T> item = f_lista.SelectedItem as Item<T>;
            return item == null ? default(T) : item.Value;
        }

        public DialogResult ShowDialog(string tytul, string opis, T[] lista, string napisDefault = null, T wybrany = default(T))
        {
            Przygotuj(tytul);
            ComboBox f_lista = UtworzListe(lista, napisDefault, wybrany);
            DodajPole(opis, f_lista);
            ActiveControl = f_lista;
            DialogResult wynik = ShowDialog();
            if (wynik == DialogResult.OK) ResultValue = Wybrana(f_lista);
            return wynik;
        }
    }

    /// <summary>
    /// Okno wyboru jednej pozycji z listy obiektów.
    /// </summary>
    public class adInputListBox : adInputListBox<object>
    {
    }
}
