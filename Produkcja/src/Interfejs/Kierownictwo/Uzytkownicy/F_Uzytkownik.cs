/*
 * Shows one user's record in a modal dialog and saves the editable parts: short name, warehouse
 * hall, auto-logout minutes and NFC card. PopUp fills the controls from the entity, keeps it in
 * the user field and blocks in ShowDialog until the dialog closes. Save first rejects a card that
 * already belongs to another user, then writes the entity, and stores the logout time only if that
 * write succeeds. The PIN button saves its own change at once, apart from Save. Card reading
 * blocks the form while it polls the reader.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.GridScheme;
using adKontrolki.Okna;
using adLicencja;
using bravaFen;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Uzytkownicy
{
    public partial class F_Uzytkownik : Form
    {
        /// <summary>
        /// Set only by PopUp; every click handler reads and changes this object, so the form has to
        /// be opened through PopUp.
        /// </summary>
        private Uzytkownik user;

        public F_Uzytkownik()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
        }

        public static DialogResult PopUp(Uzytkownik _uzytkownik)
        {
            using (F_Uzytkownik f = new F_Uzytkownik())
            {
                f.user = _uzytkownik;
                // Without a linked UzytkownikGT record, placeholder names are shown and the user
                // counts as inactive.
                if (_uzytkownik.UzytkownikGT != null)
                {
                    f.f_imie.Value = _uzytkownik.UzytkownikGT.Imie;
                    f.f_nazwisko.Value = _uzytkownik.UzytkownikGT.Nazwisko;
                    f.f_aktywny.Value = _uzytkownik.UzytkownikGT.Status == StatusUzytkownikaERP.Aktywny;
                }
                else
                {
                    f.f_imie.Value = "(usunięto)";
                    f.f_nazwisko.Value = "(usunięto)";
                    f.f_aktywny.Value = false;
                }
                f.f_nazwaSkrocona.Value = _uzytkownik.NazwaSkrocona;


                // The hall list is filled and shown only for users with the Magazynier module. If
                // no hall Id matches Hala_Id, nothing is selected.
                if (_uzytkownik.MaModul(RodzajModulu.Magazynier))
                {
                    f.f_halaMagazyniera.ValueControl.Items.Clear();
                    Hala[] hale;
                    Hala.Wczytaj_Wszystkie(out hale, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    foreach (var h in hale.OrderBy(h => h.Nazwa))
                    {
                        f.f_halaMagazyniera.ValueControl.Items.Add(h);
                        if (h.Id == _uzytkownik.Hala_Id) f.f_halaMagazyniera.ValueControl.SelectedIndex = f.f_halaMagazyniera.ValueControl.Items.Count - 1;
                    }
                    f.f_halaMagazyniera.Visible = true;
                }
                // The numeric editor allows -1 to 480; the label beside it reads -1 as the global
                // setting and 0 as never.
                f.f_autoWylogowanie.Value = Ustawienia.Handler.ParametryIndywidualne.CzasDoWylogowania(_uzytkownik);
                f.f_rfid.Value = _uzytkownik.RFID;
                // With a Projektant licence the card cannot be read, but a stored card is still
                // shown.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Projektant)
                {
                    f.f_sczytajRFID.Enabled = false;
                }
                // Returns OK only after a successful save, because only Save sets DialogResult.
                return f.ShowDialog();
            }
        }

        private void f_zapisz_Click(object sender, EventArgs e)
        {
            //sprawdz czy karta jest juz ustawiona dla kogos innego
            bool moge_dalej = true;
            user.RFID = f_rfid.Value;
            f_rfid.Error = false;
            // An empty card skips the check, so any number of users may have no card.
            if (user.RFID.Length > 0)
            {
                Uzytkownik[] uzytkownicy;
                Uzytkownik.Wczytaj_Wszystkich(out uzytkownicy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                // Example: user 7 enters a card that user 3 already has, so the field is marked, a
                // warning names user 3 and nothing is saved.
                if (uzytkownicy.Count(p => p.Id != user.Id && p.RFID == user.RFID) > 0)
                {
                    f_rfid.Error = true;
                    moge_dalej = false;
                    MessageBox.Show("Użytkownik " + uzytkownicy.First(p => p.Id != user.Id && p.RFID == user.RFID).Nazwisko + " " + uzytkownicy.First(p => p.Id != user.Id && p.RFID == user.RFID).Imie + " ma już przypisaną kartę zbliżeniową o tym numerze.", "Powtórzona karta zbliżeniowa", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            if (!moge_dalej) return;
            user.NazwaSkrocona = f_nazwaSkrocona.Value;
            // The hall is kept only for users with the Magazynier module. Otherwise it is cleared.
            if (user.MaModul(RodzajModulu.Magazynier)) user.Hala = (Hala)f_halaMagazyniera.ValueControl.SelectedItem;
            else user.Hala = null;
            // The logout time is stored separately and only after the entity is saved; on failure
            // the dialog stays open.
            if (user.Zapisz(Program.BazaProdukcji, true))
            {
                Ustawienia.Handler.ParametryIndywidualne.CzasDoWylogowania(user, (int)f_autoWylogowanie.Value);
                MessageBox.Show("Zapisano zmiany", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Błąd zapisu zmian", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void F_Serwisant_Load(object sender, EventArgs e)
        {

        }

        private void f_zmianaPIN_Click(object sender, EventArgs e)
        {
            using (adInputTextBox okno = new adInputTextBox())
            {
                // Cancel leaves the PIN as it was. OK writes only the PIN straight to the
                // database, even if Save is never pressed.
                if (okno.ShowDialog("Pin logowania na Stacji roboczej", "Ustal pin logowania (pozostaw puste dla brak):", "", true, true) == DialogResult.OK)
                {
                    user.Pin = okno.ResultValue;
                    user.ZapiszTylkoPin(Program.BazaProdukcji);
                }
            }
        }

        private void f_sczytajRFID_Click(object sender, EventArgs e)
        {
            // Centres the panel using the form's outer size. DoEvents lets it paint before the
            // loop blocks the UI thread.
            f_przetwarzanie.Location = new System.Drawing.Point((this.Width - f_przetwarzanie.Width) / 2, (this.Height - f_przetwarzanie.Height) / 2);
            f_przetwarzanie.Visible = true;
            Application.DoEvents();
            string apdu = "";
            //proba sczytania przez maksymalnie 3 sekundy
            for (int x = 0; x < 30; x++)
            {
                // An empty string means no card yet. Up to 30 polls with 100 ms sleeps give about
                // 3 seconds.
                apdu = RFIDmonitor.Handler.GetAPDU();
                if (apdu == "")
                {
                    System.Threading.Thread.Sleep(100);
                    continue;
                }
                else 
                {
                    break;
                }
            }
            //Po zakonczeniu petli karta bedzie albo sczytana albo niesczytana (pusty tekst)
            if (apdu == "")
            {
                // After a timeout the field is cleared, so saving then removes the user's stored
                // card.
                f_rfid.ValueControl.BackColor = System.Drawing.Color.LightPink;
                f_rfid.Value = "";
            }
            else
            {
                f_rfid.ValueControl.BackColor = System.Drawing.Color.LightGreen;
                f_rfid.Value = apdu;
            }
            f_przetwarzanie.Visible = false;
        }
    }
}
