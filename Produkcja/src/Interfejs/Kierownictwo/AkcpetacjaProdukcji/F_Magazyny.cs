/*
 * Callers invoke PopUp, which loads the warehouse list, fills both drop-downs, preselects from the
 * production's hall and shows the form modally. The Magazyn1, Magazyn2 and Miedzymagazynowy
 * properties are set only when OK is pressed, so they are meaningful only after PopUp returns OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using tordeTo.Encje;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    // Accepting a production result asks here for the warehouse the
    // assembly issues from (RW) and, for an inter-warehouse assembly, the one it receives into (PW);
    // the warehouses offered are those the user may use in the ERP, the
    // hall's input and output warehouses chosen first.
    public partial class F_Magazyny : Form
    {
        public IMagazynERP Magazyn1 { get; private set; }
        public IMagazynERP Magazyn2 { get; private set; }
        public bool Miedzymagazynowy { get; private set; }

        public F_Magazyny()
        {
            InitializeComponent();
        }

        public DialogResult PopUp(Uzytkownik uzytkownik, adBazaProdukcja.Encje.Produkcja produkcja)
        {
            IMagazynERP[] magazyny;
            string err;
            // A user with a UzytkownikGT gets only the warehouses open to that account; otherwise
            // every warehouse is listed.
            bool wczytano = uzytkownik != null && uzytkownik.UzytkownikGT != null
                ? Program.BazaMagazyn.Magazyny.PobierzMagazynyDostepneUzytkownika(out magazyny, out err, uzytkownik.UzytkownikGT)
                : Program.BazaMagazyn.Magazyny.PobierzMagazyny(out magazyny, out err);
            if (!wczytano || magazyny == null || magazyny.Length == 0)
            {
                MessageBox.Show("Brak dostępnych magazynów" + (string.IsNullOrEmpty(err) ? "" : ": " + err), "Wybór magazynu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Abort, not Cancel, tells the caller the form was never shown.
                return DialogResult.Abort;
            }
            f_magazyn1.DisplayMember = f_magazyn2.DisplayMember = "Nazwa";
            f_magazyn1.Items.AddRange(magazyny.Cast<object>().ToArray());
            f_magazyn2.Items.AddRange(magazyny.Cast<object>().ToArray());
            var hala = produkcja == null ? null : produkcja.Przydzial.Hala;
            // With no hall, or the hall's warehouse missing from the list, the first warehouse is
            // used; e.g. with no hall, both lists land on magazyny[0] and the checkbox starts
            // unchecked.
            f_magazyn1.SelectedItem = magazyny.FirstOrDefault(m => hala != null && m.Id == hala.MagazynWejscia_Id) ?? magazyny[0];
            f_magazyn2.SelectedItem = magazyny.FirstOrDefault(m => hala != null && m.Id == hala.MagazynWyjscia_Id) ?? f_magazyn1.SelectedItem;
            // Both selections come from the same array, so reference inequality means the hall's
            // input and output warehouses differ.
            f_miedzymagazynowy.Checked = f_magazyn2.SelectedItem != f_magazyn1.SelectedItem;
            f_magazyn2.Enabled = f_miedzymagazynowy.Checked;
            return ShowDialog();
        }

        private void f_miedzymagazynowy_CheckedChanged(object sender, EventArgs e)
        {
            f_magazyn2.Enabled = f_miedzymagazynowy.Checked;
        }

        private void f_ok_Click(object sender, EventArgs e)
        {
            Magazyn1 = f_magazyn1.SelectedItem as IMagazynERP;
            Miedzymagazynowy = f_miedzymagazynowy.Checked;
            // When unchecked, Magazyn2 is Magazyn1 whatever f_magazyn2 shows.
            Magazyn2 = Miedzymagazynowy ? f_magazyn2.SelectedItem as IMagazynERP : Magazyn1;
            if (Magazyn1 == null || Magazyn2 == null)
            {
                MessageBox.Show("Wybierz magazyn.", "Wybór magazynu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Returning without setting DialogResult keeps the modal form open.
                return;
            }
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
