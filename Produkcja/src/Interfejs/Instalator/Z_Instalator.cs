/*
 * Drives a step-by-step installation wizard made of fifteen pages inside adSliderPanel1, with each
 * page hosting one step control. A step raises Dalej, Wstecz or Anuluj, and the handler here moves
 * the slider to the next page index, disables the old step, enables the new one and calls its
 * Reset. It also ticks the matching disabled radio button in the header, which serves only as a
 * progress indicator. Values flow forward between steps: the GT database connections from step 1,
 * the licence from step 2, the guardian from step 3, and the master and production connections and
 * database type from steps 4 and 5 all feed step 6. After step 6, Program.BazaProdukcji is
 * connected and migrated. Backward navigation is wired only from step 8 onward, and the final page
 * raises Zakonczono.
 */
using System;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Instalator
{
    public partial class Z_Instalator : UserControl
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public Z_Instalator()
        {
            // The designer creates every step control with Enabled set to false, so nothing in the
            // wizard responds until Reset enables a starting page.
            InitializeComponent();
        }

        #region Zmienne dostępne publicznie

        /// <summary>
        /// Taken from step 4 when it finishes. It is then handed to steps 5 and 6 before either one
        /// is reset.
        /// </summary>
        private System.Data.SqlClient.SqlConnectionStringBuilder ConnectionStringMaster;

        /// <summary>
        /// Taken from step 5. It must be set before the step 6 handler runs, because that handler
        /// reads its ConnectionString to configure and open the production database.
        /// </summary>
        private System.Data.SqlClient.SqlConnectionStringBuilder ConnectionStringProdukcja;

        /// <summary>
        /// Chosen in step 5 and passed unchanged to step 6.
        /// </summary>
        private RodzajBazy RodzajBazy;

        #endregion

        #region Zdarzenia dostępne publicznie

        /// <summary>
        /// Raised only when the final page's Dalej fires. It passes on that control as sender.
        /// </summary>
        public event EventHandler Zakonczono;

        #endregion

        #region Zdarzenia obiektobe

        private void Z_Instalator_Load(object sender, EventArgs e)
        {
            
        }

        #endregion

        #region zdarzenia dla instalatora

        /// <summary>
        /// Every step except the final page uses this handler for Anuluj. Only a Yes answer closes
        /// the program; No and Cancel both leave the wizard on its current page.
        /// </summary>
        private void z_Instalator_Powitalny1_Anuluj(object sender, EventArgs e)
        {
            if (MessageBox.Show("Przerwać instalację programu Produkcja GT?", "Przerywanie instalacji", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Program.Zamknij();
            }
        }

        /// <summary>
        /// Page indices used with SlideTo are paired with the step enabled in the same handler: 1
        /// is the GT databases step, 2 the licence, and so on up to 14 for the final page.
        /// </summary>
        private void z_Instalator_Powitalny1_Dalej(object sender, EventArgs e)
        {
            f_op_laczenie.Checked = true;
            adSliderPanel1.SlideTo(1);
            z_Instalator_00Powitalny.Enabled = false;
            z_instalator_01BazyGT1.Enabled = true;
            z_instalator_01BazyGT1.Reset();
        }

        #region DalejSubiekt

        /// <summary>
        /// Connects the warehouse (Magazyn) database first, then the HR (Kadry) database, using the
        /// strings the user entered on step 1. Either failure ends the whole application rather
        /// than returning to the step.
        /// </summary>
        private void z_instalator_04BazyGT1_Dalej(object sender, EventArgs e)
        {
            string err;
            if (Program.BazaMagazyn.PolaczZBazaSubiekta(z_instalator_01BazyGT1.BazaMagazynConnectionString, out err, true) == false)
            {
                MessageBox.Show("Błąd łączenia z bazą Magazynową", "Błąd połączenia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }
            if (Program.BazaKadry.PolaczZBazaSubiekta(z_instalator_01BazyGT1.BazaKadryConnectionString, out err, true) == false)
            {
                MessageBox.Show("Błąd łączenia z bazą Kadrową", "Błąd połączenia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }
            // The radios sit in three different group boxes, so checking one does not clear the
            // others; each handler unchecks the previous radio explicitly.
            f_op_laczenie.Checked = false;
            f_op_licencja.Checked = true;
            // A new builder is made from the warehouse string. Step 4 is given that same builder
            // object by reference, not a separate copy.
            z_Instalator_02Licencja1.ConnectionStringSubiekt = new System.Data.SqlClient.SqlConnectionStringBuilder(z_instalator_01BazyGT1.BazaMagazynConnectionString);
            z_Instalator_04LaczenieZSerwerem1.ConnectionStringGT = z_Instalator_02Licencja1.ConnectionStringSubiekt;
            adSliderPanel1.SlideTo(2);
            z_instalator_01BazyGT1.Enabled = false;
            z_Instalator_02Licencja1.Enabled = true;
            z_Instalator_02Licencja1.Reset();
        }

        
        #endregion

        #region Licencja

        /// <summary>
        /// Advances only when step 2 has produced a licence; otherwise the handler does nothing and
        /// the user stays on page 2.
        /// </summary>
        private void z_Instalator_02Licencja1_Dalej(object sender, EventArgs e)
        {
            if (z_Instalator_02Licencja1.WpisanaLicencja != null)
            {
                f_op_licencja.Checked = false;
                f_op_opiekun.Checked = true;
                // The guardian data is read from the entered licence through Program.BazaProdukcji
                // and preset on step 3 before it is reset.
                z_Instalator_03Opiekun1.WybranyOpiekun = z_Instalator_02Licencja1.WpisanaLicencja.DaneOpiekuna(Program.BazaProdukcji);
                adSliderPanel1.SlideTo(3);
                z_Instalator_02Licencja1.Enabled = false;
                z_Instalator_03Opiekun1.Enabled = true;
                z_Instalator_03Opiekun1.Reset();
            }
        }
        private void z_Instalator_03Opiekun1_Dalej(object sender, EventArgs e)
        {
            f_op_opiekun.Checked = false;
            f_op_serwer.Checked = true;
            adSliderPanel1.SlideTo(4);
            z_Instalator_03Opiekun1.Enabled = false;
            z_Instalator_04LaczenieZSerwerem1.Enabled = true;
            z_Instalator_04LaczenieZSerwerem1.Reset();
        }

        #endregion

        #region Serwer i baza

        /// <summary>
        /// Stores the master connection from step 4 and passes it to step 5 before Reset runs. This
        /// way the step already has it when it reloads.
        /// </summary>
        private void z_Instalator_01LaczenieZSerwerem1_Dalej(object sender, EventArgs e)
        {
            f_op_serwer.Checked = false;
            f_op_baza.Checked = true;
            ConnectionStringMaster = z_Instalator_04LaczenieZSerwerem1.ConnectionStringMaster;
            adSliderPanel1.SlideTo(5);
            z_Instalator_04LaczenieZSerwerem1.Enabled = false;
            z_Instalator_05WyborBazy1.Enabled = true;
            z_Instalator_05WyborBazy1.ConnectionStringMaster = ConnectionStringMaster;
            z_Instalator_05WyborBazy1.Reset();
        }
        /// <summary>
        /// Gathers everything step 6 needs: the master and production connections, a fresh builder
        /// from the warehouse string, the licence, the guardian data and the database type. All of
        /// these are assigned before Reset is called.
        /// </summary>
        private void z_Instalator_02WyborBazy1_Dalej(object sender, EventArgs e)
        {
            f_op_baza.Checked = false;
            f_op_tabele.Checked = true;
            ConnectionStringProdukcja = z_Instalator_05WyborBazy1.ConnectionStringProdukcja;
            RodzajBazy = z_Instalator_05WyborBazy1.RodzajBazy;
            adSliderPanel1.SlideTo(6);
            z_Instalator_05WyborBazy1.Enabled = false;
            z_Instalator_06InstalacjaBazy1.Enabled = true;
            z_Instalator_06InstalacjaBazy1.ConnectionStringMaster = ConnectionStringMaster;
            z_Instalator_06InstalacjaBazy1.ConnectionStringProdukcja = ConnectionStringProdukcja;
            z_Instalator_06InstalacjaBazy1.ConnectionStringMgazyn = new System.Data.SqlClient.SqlConnectionStringBuilder(z_instalator_01BazyGT1.BazaMagazynConnectionString);
            z_Instalator_06InstalacjaBazy1.WybranaLicencja = z_Instalator_02Licencja1.WpisanaLicencja;
            z_Instalator_06InstalacjaBazy1.DaneOpiekuna = z_Instalator_03Opiekun1.WybranyOpiekun;
            z_Instalator_06InstalacjaBazy1.RodzajBazy = RodzajBazy;
            z_Instalator_06InstalacjaBazy1.Reset();
        }

        #endregion
        #region Tabele

        /// <summary>
        /// Runs after step 6 has set up the database. It saves the production connection into the
        /// settings and then reconnects through the settings' own ConnectionString, so the program
        /// and the settings use the same string. A connection failure exits the application.
        /// </summary>
        private void z_Instalator_034InstalacjaBazy1_Dalej(object sender, EventArgs e)
        {
            f_op_tabele.Checked = false;
            f_op_harmonogram.Checked = true;
            Ustawienia.Handler.UstawieniaBazy.UstawDane(ConnectionStringProdukcja.ConnectionString);
            string blad;
            if (Program.BazaProdukcji.PolaczZBazaProdukcji(Ustawienia.Handler.UstawieniaBazy.ConnectionString, out blad) == false)
            {
                MessageBox.Show("Błąd łączenia z bazą Produkcji GT", "Błąd połączenia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }
            // Points adKontrolkiADVv2 at the newly connected production database with automatic
            // migration switched off.
            adKontrolkiADVv2.KontrolkiADVv2.AutoMigruj = false;
            adKontrolkiADVv2.KontrolkiADVv2.BazaProgramu = Program.BazaProdukcji.Baza;
            adBazaProdukcja.Encje.Uzytkownik uzyt;
            // Loads the user with identifier 1 from the production, warehouse and HR databases. It
            // then makes that user current and loads the licence into the settings.
            adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out uzyt, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, 1);
            Ustawienia.Handler.UstawUzytkownika(uzyt);
            Ustawienia.Handler.WczytajLicencje(out blad);
            adBazaProdukcja.Encje.Informacja info;
            // Reads row 1 of Informacja. Any failure in this block returns early, so the slider
            // stays on page 6 and step 7 is not enabled.
            if (adBazaProdukcja.Encje.Informacja.Wczytaj(out info, Program.BazaProdukcji, 1) == true)
            {
                // The version is written as "0.00" before SprawdzCzyAktualnaWersja runs. Compare
                // the step 13 handler, which writes the program's own version instead.
                info.WersjaProgramu = "0.00";
                if (info.Zapisz(Program.BazaProdukcji) == false)
                {
                    MessageBox.Show("Błąd zapisu danych w tabeli Informacja", "Błąd zapisu danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                bool czy_wersja;
                bool czy_licencja;
                bool czy_subiekt;
                bool czy_edycja;
                bool czy_dostep;
                string komunikat_bledu_sql;
                if (Program.BazaProdukcji.SprawdzCzyAktualnaWersja(out czy_wersja, out czy_licencja, out czy_subiekt, out czy_edycja, out czy_dostep, out komunikat_bledu_sql, Ustawienia.Handler.Wersja, Ustawienia.Handler.LicencjaProgramu, Ustawienia.Handler.WersjaZDnia, false) == false)
                {
                    // When the check fails, the czy_licencja output picks the licence-period
                    // message; any other failure shows the generic migration error.
                    if (czy_licencja == true)
                    {
                        MessageBox.Show("Wersja programu jest spoza terminu ważności tej licencji. Nalezy zainstalować starszą wersję programu.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    MessageBox.Show("Błąd aktualizacji bazy", "Błąd migracji bazy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Błąd wczytywania danych w tabeli Informacja", "Błąd wczytywania danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            adSliderPanel1.SlideTo(7);
            z_Instalator_06InstalacjaBazy1.Enabled = false;
            z_Instalator_07Harmonogram1.Enabled = true;
            z_Instalator_07Harmonogram1.Reset();
        }
        #endregion
        #region Harmonogram

        /// <summary>
        /// Plain forward step from page 7 to page 8, with no data passed between the steps.
        /// </summary>
        private void z_Instalator_07Harmonogram1_Dalej(object sender, EventArgs e)
        {
            f_op_harmonogram.Checked = false;
            f_op_uzytkownicy.Checked = true;
            adSliderPanel1.SlideTo(8);
            z_Instalator_07Harmonogram1.Enabled = false;
            z_Instalator_08Uzytkownicy1.Enabled = true;
            z_Instalator_08Uzytkownicy1.Reset();
        }

        #endregion
        #region Uzytkownicy

        private void z_Instalator_05Uzytkownicy1_Dalej(object sender, EventArgs e)
        {
            f_op_uzytkownicy.Checked = false;
            f_op_serwisanci.Checked = true;
            adSliderPanel1.SlideTo(9);
            z_Instalator_08Uzytkownicy1.Enabled = false;
            z_Instalator_09Serwisanci1.Enabled = true;
            z_Instalator_09Serwisanci1.Reset();
        }

        /// <summary>
        /// Returns to page 7 and resets step 7 so it reloads. The header radio is left as it was.
        /// </summary>
        private void z_Instalator_08Uzytkownicy1_Wstecz(object sender, EventArgs e)
        {
            adSliderPanel1.SlideTo(7);
            z_Instalator_08Uzytkownicy1.Enabled = false;
            z_Instalator_07Harmonogram1.Enabled = true;
            z_Instalator_07Harmonogram1.Reset();
        }

        #endregion
        #region Serwisanci

        /// <summary>
        /// Forward from page 9 to page 10.
        /// </summary>
        private void z_Instalator_09Serwisanci1_Dalej(object sender, EventArgs e)
        {
            f_op_serwisanci.Checked = false;
            f_op_stacje.Checked = true;
            adSliderPanel1.SlideTo(10);
            z_Instalator_09Serwisanci1.Enabled = false;
            z_Instalator_10StacjeRobocze1.Enabled = true;
            z_Instalator_10StacjeRobocze1.Reset();
        }

        /// <summary>
        /// Back from page 9 to page 8, resetting step 8.
        /// </summary>
        private void z_Instalator_09Serwisanci1_Wstecz(object sender, EventArgs e)
        {
            adSliderPanel1.SlideTo(8);
            z_Instalator_09Serwisanci1.Enabled = false;
            z_Instalator_08Uzytkownicy1.Enabled = true;
            z_Instalator_08Uzytkownicy1.Reset();
        }
        
        #endregion
        #region StacjeRobocze

        /// <summary>
        /// Forward from page 10 to page 11.
        /// </summary>
        private void z_Instalator_06StacjeRobocze1_Dalej(object sender, EventArgs e)
        {
            f_op_stacje.Checked = false;
            f_op_pracownicy.Checked = true;
            adSliderPanel1.SlideTo(11);
            z_Instalator_10StacjeRobocze1.Enabled = false;
            z_Instalator_11Pracownicy1.Enabled = true;
            z_Instalator_11Pracownicy1.Reset();
        }

        /// <summary>
        /// Back from page 10 to page 9.
        /// </summary>
        private void z_Instalator_10StacjeRobocze1_Wstecz(object sender, EventArgs e)
        {
            adSliderPanel1.SlideTo(9);
            z_Instalator_10StacjeRobocze1.Enabled = false;
            z_Instalator_09Serwisanci1.Enabled = true;
            z_Instalator_09Serwisanci1.Reset();
        }

        #endregion
        #region Pracownicy

        /// <summary>
        /// Forward from page 11 to page 12.
        /// </summary>
        private void z_Instalator_07Pracownicy1_Dalej(object sender, EventArgs e)
        {
            f_op_pracownicy.Checked = false;
            f_op_stanowiska.Checked = true;
            adSliderPanel1.SlideTo(12);
            z_Instalator_11Pracownicy1.Enabled = false;
            z_Instalator_12Stanowiska1.Enabled = true;
            z_Instalator_12Stanowiska1.Reset();
        }

        /// <summary>
        /// Back from page 11 to page 10.
        /// </summary>
        private void z_Instalator_11Pracownicy1_Wstecz(object sender, EventArgs e)
        {
            adSliderPanel1.SlideTo(10);
            z_Instalator_11Pracownicy1.Enabled = false;
            z_Instalator_10StacjeRobocze1.Enabled = true;
            z_Instalator_10StacjeRobocze1.Reset();
        }

        #endregion
        #region Stanowiska

        /// <summary>
        /// Forward from page 12 to page 13.
        /// </summary>
        private void z_Instalator_08Stanowiska1_Dalej(object sender, EventArgs e)
        {
            f_op_stanowiska.Checked = false;
            f_op_magazyny.Checked = true;
            adSliderPanel1.SlideTo(13);
            z_Instalator_12Stanowiska1.Enabled = false;
            z_Instalator_13Magazyny1.Enabled = true;
            z_Instalator_13Magazyny1.Reset();
        }

        /// <summary>
        /// Back from page 12 to page 11.
        /// </summary>
        private void z_Instalator_12Stanowiska1_Wstecz(object sender, EventArgs e)
        {
            adSliderPanel1.SlideTo(11);
            z_Instalator_12Stanowiska1.Enabled = false;
            z_Instalator_11Pracownicy1.Enabled = true;
            z_Instalator_11Pracownicy1.Reset();
        }

        #endregion

        #region Magazyny

        /// <summary>
        /// Before the final page, records the running program's version in row 1 of Informacja and
        /// repeats the version check used after step 6. No radio is checked afterwards, because the
        /// final page has none.
        /// </summary>
        private void z_Instalator_13Magazyny1_Dalej(object sender, EventArgs e)
        {
            f_op_magazyny.Checked = false;
            adBazaProdukcja.Encje.Informacja info;
            if (adBazaProdukcja.Encje.Informacja.Wczytaj(out info, Program.BazaProdukcji, 1) == true)
            {
                // Keeps everything except the last two characters of Wersja and appends "00". For
                // example, "1.25" becomes "1." + "00" = "1.00".
                info.WersjaProgramu = Ustawienia.Handler.Wersja.Substring(0,Ustawienia.Handler.Wersja.Length-2) + "00";
                if (info.Zapisz(Program.BazaProdukcji) == false)
                {
                    MessageBox.Show("Błąd zapisu danych w tabeli Informacja", "Błąd zapisu danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                bool czy_wersja;
                bool czy_licencja;
                bool czy_subiekt;
                bool czy_edycja;
                bool czy_dostep;
                string komunikat_bledu_sql;
                // If this check or the save fails, the handler returns and the wizard stays on
                // page 13.
                if (Program.BazaProdukcji.SprawdzCzyAktualnaWersja(out czy_wersja, out czy_licencja, out czy_subiekt, out czy_edycja, out czy_dostep, out komunikat_bledu_sql, Ustawienia.Handler.Wersja, Ustawienia.Handler.LicencjaProgramu, Ustawienia.Handler.WersjaZDnia, false) == false)
                {
                    if (czy_licencja == true)
                    {
                        MessageBox.Show("Wersja programu jest spoza terminu ważności tej licencji. Nalezy zainstalować starszą wersję programu lub przeprowadzić aktualizację bazy danych.", "Błędna wersja bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    MessageBox.Show("Błąd aktualizacji bazy", "Błąd migracji bazy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Błąd wczytywania danych w tabeli Informacja", "Błąd wczytywania danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            adSliderPanel1.SlideTo(14);
            z_Instalator_13Magazyny1.Enabled = false;
            z_Instalator_14Finalizacja1.Enabled = true;
            z_Instalator_14Finalizacja1.Reset();
        }

        /// <summary>
        /// Back from page 13 to page 12.
        /// </summary>
        private void z_Instalator_13Magazyny1_Wstecz(object sender, EventArgs e)
        {
            adSliderPanel1.SlideTo(12);
            z_Instalator_13Magazyny1.Enabled = false;
            z_Instalator_12Stanowiska1.Enabled = true;
            z_Instalator_12Stanowiska1.Reset();
        }

        #endregion

        #region Pożegnalny

        /// <summary>
        /// Only raises the event when a subscriber is attached.
        /// </summary>
        private void z_Instalator_11Finalizacja1_Dalej(object sender, EventArgs e)
        {
            if (Zakonczono != null)
                Zakonczono(sender, e);
        }

        #endregion

        #endregion

        private void f_odswiez_Click(object sender, EventArgs e)
        {

        }

        #region Metody dostępne publicznie

        /// <summary>
        /// With no argument, the wizard starts from the welcome page by enabling and resetting it.
        /// With wersja_zero true, it goes directly to page 7 (Harmonogram) instead, skipping steps
        /// 0 to 6. Nothing in that path sets ConnectionStringMaster or ConnectionStringProdukcja,
        /// or connects Program.BazaProdukcji.
        /// </summary>
        public void Reset(bool wersja_zero = false)
        {
            if (wersja_zero == false)
            {
                z_Instalator_00Powitalny.Enabled = true;
                z_Instalator_00Powitalny.Enabled = true;
                z_Instalator_00Powitalny.Reset();
            }
            else
            {
                // f_harmonogram stays hidden while the slider moves to page 7.
                z_Instalator_07Harmonogram1.f_harmonogram.Visible = false;
                adSliderPanel1.SlideTo(7);
                // Pumps the message loop 90 times with a 10 ms pause each time, about 0.9 s in
                // total, before showing f_harmonogram again.
                for (int i = 0; i < 90; i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                z_Instalator_07Harmonogram1.f_harmonogram.Visible = true;
                // Checks the step 7 radio directly, since no earlier handler has run on this path.
                f_op_harmonogram.Checked = true;
                z_Instalator_07Harmonogram1.Enabled = true;
                z_Instalator_07Harmonogram1.Reset();
            }
        }

        #endregion

    }
}
