/*
 * Modal editor for a custom dictionary's name, description and active flag. PopUp either creates a
 * new active dictionary with an empty field definition of type SlownikWlasny or loads an existing
 * one by id, then fills the controls and shows the dialog. The save handler checks the name,
 * copies the controls back into the shared slownik field and saves it, returning OK only on
 * success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    /// <summary>
    /// Nazwa, opis i aktywność słownika własnego. Nowy słownik dostaje własną (pustą) definicję pól,
    /// a jego pola dodaje się przez F_PoleWlasne.
    /// </summary>
    public partial class F_SlownikWlasny : Form
    {
        private SlownikObiektow slownik;

        public F_SlownikWlasny()
        {
            InitializeComponent();
        }

        public static DialogResult PopUp(int id = 0)
        {
            using (F_SlownikWlasny f = new F_SlownikWlasny())
            {
                if (id == 0)
                {
                    // Id 0 matches the new-entry branch chosen by id == 0. The field definition
                    // starts with an empty array rather than null.
                    f.slownik = new SlownikObiektow(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        Aktywny = true,
                        Nazwa = "",
                        Opis = "",
                        DefinicjaPol = new PolaWlasne(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, TypObiektu = TypObiektuEncji.SlownikWlasny, Pola = new PoleWlasne[0] }
                    };
                    f.Text = "Nowy słownik własny";
                }
                else if (!SlownikObiektow.Wczytaj(out f.slownik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id, false))
                {
                    MessageBox.Show("Błąd wczytywania słownika", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Abort is returned before the form is shown, so the caller can tell a load
                    // failure apart from a Cancel.
                    return DialogResult.Abort;
                }
                f.f_nazwa.Text = f.slownik.Nazwa;
                f.f_opis.Text = f.slownik.Opis;
                f.f_aktywny.Checked = f.slownik.Aktywny;
                return f.ShowDialog();
            }
        }

        private void f_zapisz_Click(object sender, EventArgs e)
        {
            // A name made only of whitespace counts as empty, and the trimmed name is the one that
            // gets stored.
            if (f_nazwa.Text.Trim() == "")
            {
                MessageBox.Show("Podaj nazwę słownika.", "Słownik własny", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            slownik.Nazwa = f_nazwa.Text.Trim();
            slownik.Opis = f_opis.Text;
            slownik.Aktywny = f_aktywny.Checked;
            // On failure DialogResult stays unset, so the dialog remains open with the typed
            // values for another try.
            if (slownik.Zapisz(Program.BazaProdukcji, true))
                DialogResult = DialogResult.OK;
            else
                MessageBox.Show("Błąd zapisu słownika", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
