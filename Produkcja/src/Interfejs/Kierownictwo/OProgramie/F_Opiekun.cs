/*
 * Lets the user view and edit the Opiekun record in the production database through a modal form.
 * PopUp loads the record with Opiekun.Wczytaj, copies its fields into the text boxes and shows the
 * form. The OK handler checks the required fields, loads the record again, writes the box values
 * into it and saves it with Zapisz. Both loads and the save use Program.BazaProdukcji.
 */
using adBazaProdukcja.Encje;
using adKontrolki;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.OProgramie
{
    public partial class F_Opiekun : Form
    {
        /// <summary>
        /// Returns OK only after a successful save in f_ok_Click. Closing the form any other way
        /// returns what ShowDialog gives for that close, such as Cancel for the close box.
        /// </summary>
        public static DialogResult PopUp()
        {
            using (F_Opiekun newFrm = new F_Opiekun())
            {
                // If loading fails, the form still opens with empty boxes.
                if (Opiekun.Wczytaj(out Opiekun opiekun, Program.BazaProdukcji))
                {
                    newFrm.f_nazwa.Text = opiekun.Nazwa;
                    newFrm.f_adres.Text = opiekun.Ulica;
                    newFrm.f_kod.Text = opiekun.Kod;
                    newFrm.f_tel1.Text = opiekun.Telefon1;
                    newFrm.f_tel2.Text = opiekun.Telefon2;
                    newFrm.f_www.Text = opiekun.WWW;
                    newFrm.f_miasto.Text = opiekun.Miasto;
                    newFrm.f_email.Text = opiekun.EMail;
                    newFrm.f_tel2.Text = opiekun.Telefon2;
                    newFrm.f_nip.Text = opiekun.NIP;
                }
                // The using block disposes the form only after ShowDialog returns, so the dialog
                // stays alive for the whole edit.
                return newFrm.ShowDialog();
            }
        }

        public F_Opiekun()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks name, address, city, postal code, email and phone 1, in that order, and stops at
        /// the first empty one. Trim makes whitespace-only text count as empty. Phone 2, WWW and
        /// NIP may stay blank.
        /// </summary>
        private void f_ok_Click(object sender, EventArgs e)
        {
            // Each box goes back to white just before its own check, which clears the pink from an
            // earlier failed click. Boxes after the first failing one keep their old colour until
            // a later click reaches them.
            f_nazwa.BackColor = Color.White;
            if (f_nazwa.Text.Trim().Length == 0)
            {
                MessageBox.Show("Należy podać nazwę opiekuna", "Brak danych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_nazwa.BackColor = Color.Pink;
                return;
            }

            f_adres.BackColor = Color.White;
            if (f_adres.Text.Trim().Length == 0)
            {
                MessageBox.Show("Należy podać adres opiekuna", "Brak danych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_adres.BackColor = Color.Pink;
                return;
            }

            f_miasto.BackColor = Color.White;
            if (f_miasto.Text.Trim().Length == 0)
            {
                MessageBox.Show("Należy podać miasto opiekuna", "Brak danych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_miasto.BackColor = Color.Pink;
                return;
            }

            f_kod.BackColor = Color.White;
            if (f_kod.Text.Trim().Length == 0)
            {
                MessageBox.Show("Należy podać kod pocztowy opiekuna", "Brak danych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_kod.BackColor = Color.Pink;
                return;
            }

            f_email.BackColor = Color.White;
            if (f_email.Text.Trim().Length == 0)
            {
                MessageBox.Show("Należy podać adres email opiekuna", "Brak danych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_email.BackColor = Color.Pink;
                return;
            }

            f_tel1.BackColor = Color.White;
            if (f_tel1.Text.Trim().Length == 0)
            {
                MessageBox.Show("Należy podać telefon do opiekuna", "Brak danych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                f_tel1.BackColor = Color.Pink;
                return;
            }

            // If this load fails, nothing is saved and no message is shown, so the dialog simply
            // stays open.
            if (Opiekun.Wczytaj(out Opiekun opiekun, Program.BazaProdukcji))
            {
                opiekun.Nazwa = f_nazwa.Text;
                opiekun.Ulica = f_adres.Text;
                opiekun.Kod = f_kod.Text;
                opiekun.Telefon1 = f_tel1.Text;
                opiekun.Telefon2 = f_tel2.Text;
                opiekun.WWW = f_www.Text;
                opiekun.Miasto = f_miasto.Text;
                opiekun.EMail = f_email.Text;
                opiekun.Telefon2 = f_tel2.Text;
                opiekun.NIP = f_nip.Text;
                if (opiekun.Zapisz(Program.BazaProdukcji))
                {
                    MessageBox.Show("Zapisano zmiany", "Zapisnao", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Setting DialogResult closes the modal form. After a failed save the form
                    // stays open so the user can try again.
                    DialogResult = DialogResult.OK;
                }
                else
                    MessageBox.Show("Błąd zapisu zmian", "Błąd zpaisu", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
    }
}
