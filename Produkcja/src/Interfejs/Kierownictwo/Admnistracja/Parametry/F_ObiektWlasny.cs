/*
 * Modal editor for one entry of a custom dictionary. PopUp either builds a new active entry bound
 * to the given dictionary or loads an existing one by id. It then copies the entry's active flag
 * into the checkbox, hands the dictionary's field definition and the entry's values to
 * f_polaWlasne, and shows the dialog. The save button writes the checkbox back into the shared
 * obiekt field and saves it, and the caller gets OK only when that save succeeds.
 */
using System;
using System.Windows.Forms;

using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    /// <summary>
    /// Edycja wpisu słownika własnego: aktywność i wartości pól zdefiniowanych w słowniku.
    /// </summary>
    public partial class F_ObiektWlasny : Form
    {
        /// <summary>
        /// Set only by PopUp before ShowDialog and read by the save handler, so the form has to be
        /// opened through PopUp rather than the bare constructor.
        /// </summary>
        private ObiektWlasny obiekt;

        public F_ObiektWlasny()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Id 0 (domyślnie) tworzy nowy wpis słownika. Zwraca OK tylko po udanym zapisie.
        /// </summary>
        public static DialogResult PopUp(SlownikObiektow slownik, int id = 0)
        {
            using (F_ObiektWlasny f = new F_ObiektWlasny())
            {
                if (id == 0)
                {
                    f.obiekt = new ObiektWlasny(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Aktywny = true, SlownikObiektow = slownik };
                    f.Text = "Nowy wpis: " + slownik.Nazwa;
                }
                else
                {
                    if (!ObiektWlasny.Wczytaj(out f.obiekt, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id, false))
                    {
                        MessageBox.Show("Błąd wczytywania wpisu słownika", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Abort is returned before the form is shown, which lets the caller tell a
                        // load failure apart from a Cancel.
                        return DialogResult.Abort;
                    }
                    f.Text = "Wpis: " + slownik.Nazwa;
                }
                f.f_aktywny.Checked = f.obiekt.Aktywny;
                f.f_polaWlasne.ZaladujPolaWalsne(slownik.DefinicjaPol, f.obiekt, f.obiekt.PolaWlasne, null);
                return f.ShowDialog();
            }
        }

        private void f_zapisz_Click(object sender, EventArgs e)
        {
            obiekt.Aktywny = f_aktywny.Checked;
            // If the save fails, DialogResult stays unset, so the dialog remains open with the
            // user's edits.
            if (obiekt.Zapisz(Program.BazaProdukcji, true))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Błąd zapisu wpisu słownika", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
