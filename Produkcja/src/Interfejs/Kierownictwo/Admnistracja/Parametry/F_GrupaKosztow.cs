/*
 * Shows a modal dialog for adding or editing one cost group. PopUp creates a new entity with
 * defaults for id 0 or loads an existing one, and UzupelnijDane copies its fields into the editors
 * before ShowDialog. The button handler checks the text fields, writes all editor values back into
 * the same entity and saves it only when every check passes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using adKontrolki;
using adKontrolki.Layout;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    public partial class F_GrupaKosztow : Form
    {
        /// <summary>
        /// Assigned only in PopUp; UzupelnijDane and the button handler both read it, so PopUp must
        /// set it before either runs.
        /// </summary>
        private GrupaKosztuNormy grupa;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public F_GrupaKosztow()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Otwarcie formularza
        /// </summary>
        /// <param name="grupaId">Id grupy kosztów</param>
        /// <returns>DialogResult</returns>
        public static DialogResult PopUp(int grupaId)
        {
            using (var f = new F_GrupaKosztow())
            {
                // Id 0 means a new group: active, empty texts, a zero parameter, and the
                // designer's "Dodaj grupę" button label.
                if (grupaId == 0) f.grupa = new GrupaKosztuNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, Aktywna = true, Nazwa = "", Opis = "", Parametr = 0, Jm = "", Buffor = null };
                else
                {
                    // If loading fails, the dialog is never shown and the caller gets Abort.
                    if (!GrupaKosztuNormy.Wczytaj(out f.grupa, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, grupaId, false))
                        return DialogResult.Abort;
                    f.f_zapisz.Image = Properties.Resources.save_icon;
                    f.f_zapisz.Text = "Zapisz grupę";
                }
                f.UzupelnijDane();
                // Returns OK only after a successful save; closing the window without one yields
                // Cancel.
                return f.ShowDialog();
            }
        }
        /// <summary>
        /// Uzupełnienie danych na formularzu
        /// </summary>
        private void UzupelnijDane()
        {
            //-------------------------
            f_aktywna.Value = grupa.Aktywna;
            //-------------------------
            f_nazwa.Value = grupa.Nazwa;
            //-------------------------
            f_opis.Value = grupa.Opis;
            //-------------------------
            f_parametr.Value = grupa.Parametr;
            //-------------------------
            f_jm.Value = grupa.Jm;
            //-------------------------

        }
        /// <summary>
        /// Zatwierdzenie informacji
        /// </summary>
        private void f_zapisz_Click(object sender, EventArgs e)
        {
            var poprawne = true;
            //-------------------
            f_nazwa.Error = false;
            // Name, description and unit must be non-blank after trimming. Each field is checked,
            // so all empty ones are flagged together; a blank name and a unit of "  " both get
            // Error set.
            if (!(f_nazwa.Value.Trim().Length > 0))
            {
                f_nazwa.Error = true;
                poprawne = false;
            }
            //-------------------
            f_opis.Error = false;
            if (!(f_opis.Value.Trim().Length > 0))
            {
                f_opis.Error = true;
                poprawne = false;
            }
            //-------------------
            f_jm.Error = false;
            if (!(f_jm.Value.Trim().Length > 0))
            {
                f_jm.Error = true;
                poprawne = false;
            }
            //-------------------
            //-------------------
            grupa.Aktywna = f_aktywna.Value;
            // Values reach the entity even when validation failed. The parameter editor is hidden
            // in the designer, so it writes back whatever UzupelnijDane loaded.
            grupa.Nazwa = f_nazwa.Value;
            grupa.Opis = f_opis.Value;
            grupa.Parametr = f_parametr.Value;
            grupa.Jm = f_jm.Value;
            
            
            if (poprawne)
            {
                if (grupa.Zapisz(Program.BazaProdukcji, false))
                {
                    MessageBox.Show("Grupa kosztów została zapisana", "Zapis grupy kosztów", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Setting DialogResult closes the modal form; after a failed save it stays
                    // open for another try.
                    DialogResult = DialogResult.OK;
                }
                else MessageBox.Show("Błąd zapisu danych o grupie kosztów", "Błąd zapisu grupy kosztów", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                MessageBox.Show("Nie wszystkie dane są uzupełnione poprawnie", "Błędne dane grupy kosztów", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


    }
}
