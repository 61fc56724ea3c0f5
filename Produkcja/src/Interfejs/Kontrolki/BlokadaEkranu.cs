// The manager window's lock screen (F_Glowne's "Zablokuj"): it shows the
// logged-in user and lets the window be used again only after that user's password is given.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kontrolki
{
    /// <summary>
    /// Holds no user of its own: both PrzygotujEkran and the unlock check read
    /// Ustawienia.Handler.WybranyUżytkownik when they run, so they compare against whoever is the
    /// current user at that moment.
    /// </summary>
    public class BlokadaEkranu : UserControl
    {
        /// <summary>
        /// Raised only after CzyHasloPoprawne accepted the typed password. The control never hides
        /// itself; what happens after unlocking is up to the subscriber.
        /// </summary>
        public event EventHandler Zalogowano;

        private Label f_uzytkownik;
        private TextBox f_haslo;
        private Button f_odblokuj;
        private Label f_komunikat;

        public BlokadaEkranu()
        {
            f_uzytkownik = new Label { Location = new Point(40, 40), Size = new Size(600, 40), Font = new Font("Tahoma", 16F) };
            Label l = new Label { Text = "Hasło:", Location = new Point(40, 100), AutoSize = true };
            f_haslo = new TextBox { Location = new Point(140, 97), Size = new Size(300, 21), UseSystemPasswordChar = true };
            // Enter in the password box runs the same check as the button, with the text box
            // passed as sender.
            f_haslo.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) f_odblokuj_Click(s, e); };
            f_odblokuj = new Button { Text = "Odblokuj", Location = new Point(140, 135), Size = new Size(140, 30) };
            f_odblokuj.Click += new EventHandler(f_odblokuj_Click);
            f_komunikat = new Label { Location = new Point(140, 175), Size = new Size(400, 20), ForeColor = Color.Firebrick };
            Controls.AddRange(new Control[] { f_uzytkownik, l, f_haslo, f_odblokuj, f_komunikat });
            BackColor = Color.WhiteSmoke;
        }

        /// <summary>
        /// Shows the logged-in user and clears the password, before the lock screen comes up.
        /// </summary>
        public void PrzygotujEkran()
        {
            adBazaProdukcja.Encje.Uzytkownik u = Ustawienia.Handler.WybranyUżytkownik;
            // With no current user the label shows only the prefix, and unlocking cannot succeed
            // because the handler rejects a null user.
            f_uzytkownik.Text = "Ekran zablokowany: " + (u == null ? "" : u.Imie + " " + u.Nazwisko);
            f_haslo.Text = "";
            f_komunikat.Text = "";
            f_haslo.Focus();
        }

        private void f_odblokuj_Click(object sender, EventArgs e)
        {
            adBazaProdukcja.Encje.Uzytkownik u = Ustawienia.Handler.WybranyUżytkownik;
            // A missing user counts as a wrong password and gets the same message.
            if (u != null && u.CzyHasloPoprawne(f_haslo.Text))
            {
                // The password is cleared on success as well as on failure, so the typed text
                // never stays in the box.
                f_haslo.Text = "";
                Zalogowano?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                f_komunikat.Text = "Błędne hasło.";
                f_haslo.Text = "";
            }
        }
    }
}
