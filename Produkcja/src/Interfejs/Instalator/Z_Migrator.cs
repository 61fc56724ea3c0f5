/*
 * Runs a step-by-step database upgrade wizard whose pages sit in a sliding panel, each page
 * raising Dalej to move on and Anuluj to abort. Every Dalej handler checks the current page's
 * input, ticks the matching step radio button in the header, slides the panel to the next page
 * index, disables the current page, then enables the next page and calls its Reset. The designer
 * creates every page disabled, so only the page enabled by the previous step accepts input, and
 * steps must run in this order. The login step stores the chosen account and hands it to the
 * migration page before that page is shown. The last page starts the main executable and closes
 * this program.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Instalator
{
    public partial class Z_Migrator : UserControl
    {
        /// <summary>
        /// Set only by a successful login; each login assigns just the property matching the
        /// selected item's type, so the other keeps its earlier value, null unless set before.
        /// </summary>
        public adBazaProdukcja.Encje.Serwisant WybranySerwisant { get; private set; }
        public adBazaProdukcja.Encje.Uzytkownik WybranyUzytkownik { get; private set; }

        public Z_Migrator()
        {
            InitializeComponent();
        }
        private void Z_Instalator_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Call before showing the control: it enables the first page, and without it no page
        /// accepts input because the designer leaves all pages disabled.
        /// </summary>
        public void Reset()
        {
            z_Migrator_00Powitalny1.Enabled = true;
            z_Migrator_00Powitalny1.Reset();
        }

        /// <summary>
        /// Shared Anuluj handler for every page; only Yes closes the program, while No and Cancel
        /// both leave the wizard on its current page.
        /// </summary>
        private void z_Migrator_00Powitalny1_Anuluj(object sender, EventArgs e)
        {
            if (MessageBox.Show("Przerwać aktualizację bazy programu Produkcja GT?", "Przerywanie aktualizacji", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Program.Zamknij();
            }
        }
        private void z_Migrator_00Powitalny1_Dalej(object sender, EventArgs e)
        {
            // The slide indexes follow the order the pages were added to adSliderPanel1: 0
            // welcome, 1 change list, 2 login, 3 licence, 4 backup, 5 initial configuration, 6
            // migration, 7 extra configuration, 8 farewell.
            f_op_nowosci.Checked = true; adSliderPanel1.SlideTo(1);
            z_Migrator_00Powitalny1.Enabled = false;
            z_Migrator_01ListaZmian1.Enabled = true;
            z_Migrator_01ListaZmian1.Reset();
        }

        /// <summary>
        /// Prepares the login page before it is shown: fills the account list and copies the
        /// licence caretaker's details into its read fields.
        /// </summary>
        private void z_Migrator_01ListaZmian1_Dalej(object sender, EventArgs e)
        {
            adBazaProdukcja.Encje.Serwisant[] serwisanci;

            // When loading fails the list is left untouched, so the login page shows whatever
            // items it held before.
            if (adBazaProdukcja.Encje.Serwisant.Wczytaj_Wszystkie(out serwisanci, Program.BazaProdukcji, Program.BazaMagazyn, null, null))
            {
                // Clearing first keeps a repeated visit from duplicating entries; the placeholder
                // must stay at index 0 because the login handler treats SelectedIndex 0 as no
                // choice.
                z_Migrator_02Logowanie1.f_serwisant.Items.Clear(); z_Migrator_02Logowanie1.f_serwisant.Items.Add("(wybierz)"); z_Migrator_02Logowanie1.f_serwisant.SelectedIndex = 0;

                adBazaProdukcja.Encje.Uzytkownik uzytkownik;

                // Loaded with the argument 1; the list gets this user only when the call returns a
                // non-null object, placed before the service accounts.
                adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out uzytkownik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaMagazyn, 1, false);
              
                if (uzytkownik != null)
                {
                    z_Migrator_02Logowanie1.f_serwisant.Items.Add(uzytkownik);
                }

                // Inactive service accounts are left out, and the rest are sorted by their display
                // text, so the list order does not depend on database order.
                foreach (adBazaProdukcja.Encje.Serwisant srw in serwisanci.Where(s => s.Aktywny).OrderBy(s => s.ToString()))
                {
                    z_Migrator_02Logowanie1.f_serwisant.Items.Add(srw);
                }
            }

            // These fields are filled even when the account list could not be loaded.
            z_Migrator_02Logowanie1.f_nazwa.Text = Ustawienia.Handler.LicencjaProgramu.DaneOpiekuna(Program.BazaProdukcji).Nazwa;
            z_Migrator_02Logowanie1.f_adres.Text = Ustawienia.Handler.LicencjaProgramu.DaneOpiekuna(Program.BazaProdukcji).Ulica;
            z_Migrator_02Logowanie1.f_miasto.Text = Ustawienia.Handler.LicencjaProgramu.DaneOpiekuna(Program.BazaProdukcji).Miasto;
            z_Migrator_02Logowanie1.f_kod.Text = Ustawienia.Handler.LicencjaProgramu.DaneOpiekuna(Program.BazaProdukcji).Kod;
            z_Migrator_02Logowanie1.f_email.Text = Ustawienia.Handler.LicencjaProgramu.DaneOpiekuna(Program.BazaProdukcji).EMail;
            z_Migrator_02Logowanie1.f_tel1.Text = Ustawienia.Handler.LicencjaProgramu.DaneOpiekuna(Program.BazaProdukcji).Telefon1;
            z_Migrator_02Logowanie1.f_tel2.Text = Ustawienia.Handler.LicencjaProgramu.DaneOpiekuna(Program.BazaProdukcji).Telefon2;
            z_Migrator_02Logowanie1.f_www.Text = Ustawienia.Handler.LicencjaProgramu.DaneOpiekuna(Program.BazaProdukcji).WWW;
            z_Migrator_02Logowanie1.f_nip.Text = Ustawienia.Handler.LicencjaProgramu.DaneOpiekuna(Program.BazaProdukcji).NIP;

            f_op_logowanie.Checked = true; adSliderPanel1.SlideTo(2);

            z_Migrator_01ListaZmian1.Enabled = false;
            z_Migrator_02Logowanie1.Enabled = true;
            z_Migrator_02Logowanie1.Reset();
        }

        private void z_Migrator_02Logowanie1_Dalej(object sender, EventArgs e)
        {
            // Index 0 is the "(wybierz)" placeholder, so nothing past this check runs until a real
            // account is picked.
            if (z_Migrator_02Logowanie1.f_serwisant.SelectedIndex == 0)
            {
                System.Windows.Forms.MessageBox.Show("Aby kontynuować należy zalogować się na konto serwisanta lub szefa.", "Błąd logowania", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if ((z_Migrator_02Logowanie1.f_serwisant.SelectedItem is adBazaProdukcja.Encje.Serwisant && ((adBazaProdukcja.Encje.Serwisant)z_Migrator_02Logowanie1.f_serwisant.SelectedItem).Haslo != z_Migrator_02Logowanie1.f_haslo.Text) ||
              (z_Migrator_02Logowanie1.f_serwisant.SelectedItem is adBazaProdukcja.Encje.Uzytkownik  && ! ((adBazaProdukcja.Encje.Uzytkownik) z_Migrator_02Logowanie1.f_serwisant.SelectedItem).CzyHasloPoprawne(z_Migrator_02Logowanie1.f_haslo.Text)))
            {
                System.Windows.Forms.MessageBox.Show("Błędne hasło.", "Błąd logowania", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                z_Migrator_02Logowanie1.f_haslo.Text = "";
                z_Migrator_02Logowanie1.f_haslo.Focus();
            }
            else
            {
                if (z_Migrator_02Logowanie1.f_serwisant.SelectedItem is adBazaProdukcja.Encje.Serwisant) WybranySerwisant = (adBazaProdukcja.Encje.Serwisant)z_Migrator_02Logowanie1.f_serwisant.SelectedItem;
                if (z_Migrator_02Logowanie1.f_serwisant.SelectedItem is adBazaProdukcja.Encje.Uzytkownik) WybranyUzytkownik = (adBazaProdukcja.Encje.Uzytkownik)z_Migrator_02Logowanie1.f_serwisant.SelectedItem;

                // The migration page gets the account now because it is enabled only later, at
                // index 6, and the designer set both values to null.
                z_Migrator_06Migracja1.Serwisant = WybranySerwisant;
                z_Migrator_06Migracja1.Uzytkownik = WybranyUzytkownik;

                f_op_licencja.Checked = true; adSliderPanel1.SlideTo(3);

                z_Migrator_02Logowanie1.Enabled = false;
                z_Migrator_03Licencja1.Enabled = true;
                z_Migrator_03Licencja1.Reset();
            }
        }
       
        private void z_Migrator_03Licencja1_Dalej(object sender, EventArgs e)
        {
            // The licence step cannot be passed until the confirmation box is ticked; the warning
            // leaves the page as it is.
            if (! z_Migrator_03Licencja1.f_potwierdzam.Checked)
            {
                System.Windows.Forms.MessageBox.Show("Aby kontynuować należy zapoznać się i zaakceptować licencję programu.", "Brak akceptacji licencji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                f_op_backUp.Checked = true;

                // The label names the ERP kind: Navireo, then Nexo, and any other kind is shown as
                // Subiekt GT; each shows the server and database of the warehouse connection.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) z_Migrator_04BackUp1.f_csGT.Text = "(baza Navireo: " + Program.BazaMagazyn.BazaSQL.MsSQL_con.DataSource + " [" + Program.BazaMagazyn.BazaSQL.MsSQL_con.Database + "])";
                else
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo) z_Migrator_04BackUp1.f_csGT.Text = "(baza Subiekt Nexo: " + Program.BazaMagazyn.BazaSQL.MsSQL_con.DataSource + " [" + Program.BazaMagazyn.BazaSQL.MsSQL_con.Database + "])";
                else
                     z_Migrator_04BackUp1.f_csGT.Text = "(baza Subiekt GT: " + Program.BazaMagazyn.BazaSQL.MsSQL_con.DataSource + " [" + Program.BazaMagazyn.BazaSQL.MsSQL_con.Database + "])";

                z_Migrator_04BackUp1.f_csPGT.Text = "(baza Produkcja GT: " + Program.BazaProdukcji.Baza.MsSQL_con.DataSource + " [" + Program.BazaProdukcji.Baza.MsSQL_con.Database + "])";

                adSliderPanel1.SlideTo(4);

                z_Migrator_03Licencja1.Enabled = false;
                z_Migrator_04BackUp1.Enabled = true;
                z_Migrator_04BackUp1.Reset();
            }
        }

        private void z_Migrator_04BackUp1_Dalej(object sender, EventArgs e)
        {
            // The three confirmations are checked in order and only the first unticked one is
            // reported, so the user sees one message per click.
            if (! z_Migrator_04BackUp1.f_archiwumGT.Checked)
            {
                System.Windows.Forms.MessageBox.Show("Aby kontynuować należy potwierdzić, że wykonano archiwizację bazy danych podmiotu.", "Brak potwierdzenia archiwizacji bazy podmiotu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
                if (! z_Migrator_04BackUp1.f_archiwumPGT.Checked)
            {
                System.Windows.Forms.MessageBox.Show("Aby kontynuować należy potwierdzić, że wykonano archiwizację bazy danych programu Produkcja GT.", "Brak potwierdzenia archiwizacji bazy programu Produkcja GT", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
                if (! z_Migrator_04BackUp1.f_programPGT.Checked)
            {
                System.Windows.Forms.MessageBox.Show("Aby kontynuować należy potwierdzić, że na wszystkich stanowiskach nie pozostawiono włączonego oprogramowania Subiekt GT/Navireo oraz Produkcja GT.", "Brak potwierdzenia wyłączonego oprogramowania", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // f_op_backUp and f_op_migracja sit in different group boxes, and WinForms clears
                // other radio buttons only within the same container, so the old step must be
                // unticked by hand.
                f_op_backUp.Checked = false; f_op_migracja.Checked = true;

                // Goes straight from index 4 to 6, so this path never shows page 5.
                adSliderPanel1.SlideTo(6);

                z_Migrator_04BackUp1.Enabled = false;
                z_Migrator_06Migracja1.Enabled = true;
                z_Migrator_06Migracja1.Reset();
            }
        }

        private void z_Migrator_05WstepnaKonfiguracja1_Dalej(object sender, EventArgs e)
        {
            f_op_migracja.Checked = true; adSliderPanel1.SlideTo(6);
            z_Migrator_05WstepnaKonfiguracja1.Enabled = false;
            z_Migrator_06Migracja1.Enabled = true;
            z_Migrator_06Migracja1.Reset();
        }

        private void z_Migrator_06Migracja1_Dalej(object sender, EventArgs e)
        {
            // As above, the migration and farewell buttons are in different groups, so the
            // migration tick is cleared explicitly; the panel jumps from 6 to 8, past page 7.
            f_op_migracja.Checked = false; f_op_pozegnanie.Checked = true; adSliderPanel1.SlideTo(8);
            z_Migrator_06Migracja1.Enabled = false;
            z_Migrator_08Pozegnanie1.Enabled = true;
            z_Migrator_08Pozegnanie1.Reset();
           
        } 
    
        private void z_Migrator_07DodatkowaKonfiguracja1_Dalej(object sender, EventArgs e)
        {
            f_op_pozegnanie.Checked = true; adSliderPanel1.SlideTo(8);
            z_Migrator_07DodatkowaKonfiguracja1.Enabled = false;
            z_Migrator_08Pozegnanie1.Enabled = true;
            z_Migrator_08Pozegnanie1.Reset();
        }

        private void z_Migrator_08Pozegnanie1_Dalej(object sender, EventArgs e)
        {
            // The executable is looked for in the same folder as the running program and started
            // with the arguments from the settings.
            string sciezka = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "Produkcja.exe");
            System.Diagnostics.Process.Start(sciezka, Ustawienia.Handler.ArgumentyPlikuStartowego);

            // Pauses one second after starting the new process and before this program closes.
            System.Threading.Thread.Sleep(1000);

    
            Program.Zamknij();
        }
    }
}
