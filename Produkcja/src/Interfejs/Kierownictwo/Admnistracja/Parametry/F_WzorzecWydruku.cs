/*
 * Edits one print template in a modal dialog. PopUp creates a new WzorWydruku or loads one by id,
 * copies its fields into the controls and shows the form. The save handler checks the input,
 * copies the controls back into that same object and writes it to the production database. The
 * object is kept in the wzor field, so PopUp must set it before ShowDialog, because the save
 * handler uses it without a null check.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    /// <summary>
    /// Wzorzec wydruku: nazwa, opis, typ obiektu, rodzaj wydruku i treść wzorca (wpisana lub wczytana z pliku).
    /// </summary>
    public partial class F_WzorzecWydruku : Form
    {
        private WzorWydruku wzor;

        public F_WzorzecWydruku()
        {
            InitializeComponent();
            // Distinct drops enum names that share a numeric value, so each value is listed once.
            // PopUp later selects the record's boxed enum value, which matches one of these items
            // by value.
            f_typ.Items.AddRange(Enum.GetValues(typeof(TypObiektu)).Cast<object>().Distinct().ToArray());
            f_rodzaj.Items.AddRange(Enum.GetValues(typeof(RodzajWzoruWydruku)).Cast<object>().Distinct().ToArray());
        }

        /// <summary>
        /// Id 0 tworzy nowy wzorzec. Zwraca OK po udanym zapisie.
        /// </summary>
        public static DialogResult PopUp(int id)
        {
            using (F_WzorzecWydruku f = new F_WzorzecWydruku())
            {
                // Id 0 means a new record with empty texts. Any other id is loaded from the
                // databases.
                if (id == 0)
                {
                    f.wzor = new WzorWydruku(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Nazwa = "", Opis = "", Wzorzec = "" };
                    f.Text = "Nowy wzorzec wydruku";
                }
                else if (!WzorWydruku.Wczytaj(out f.wzor, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id, false))
                {
                    MessageBox.Show("Błąd wczytywania wzorca", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The form is never shown in this case, so the caller gets Abort rather than
                    // Cancel.
                    return DialogResult.Abort;
                }
                f.f_nazwa.Text = f.wzor.Nazwa;
                f.f_opis.Text = f.wzor.Opis;
                // If the stored value is not among the items, the box stays without a selection,
                // and saving is refused until the user picks one.
                f.f_typ.SelectedItem = f.wzor.TypObiektu;
                f.f_rodzaj.SelectedItem = f.wzor.Rodzaj;
                f.f_wzorzec.Text = f.wzor.Wzorzec ?? "";
                // The result is OK only when the save handler sets DialogResult after a successful
                // write. Closing the form any other way gives Cancel.
                return f.ShowDialog();
            }
        }

        private void f_wczytajPlik_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                    f_wzorzec.Text = File.ReadAllText(ofd.FileName);
            }
        }

        private void f_zapisz_Click(object sender, EventArgs e)
        {
            // The name is trimmed before the check, so a name of only spaces is rejected. The
            // description and the template body may be empty.
            if (f_nazwa.Text.Trim() == "" || f_typ.SelectedItem == null || f_rodzaj.SelectedItem == null)
            {
                MessageBox.Show("Podaj nazwę, typ obiektu i rodzaj wzorca.", "Wzorzec wydruku", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            wzor.Nazwa = f_nazwa.Text.Trim();
            wzor.Opis = f_opis.Text;
            wzor.TypObiektu = (TypObiektu)f_typ.SelectedItem;
            wzor.Rodzaj = (RodzajWzoruWydruku)f_rodzaj.SelectedItem;
            wzor.Wzorzec = f_wzorzec.Text;
            // Setting DialogResult closes the modal form. On failure the form stays open with the
            // user's edits intact.
            if (wzor.Zapisz(Program.BazaProdukcji, true))
                DialogResult = DialogResult.OK;
            else
                MessageBox.Show("Błąd zapisu wzorca", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
