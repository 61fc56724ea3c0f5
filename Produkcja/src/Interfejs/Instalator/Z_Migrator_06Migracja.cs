// Migrator page 6 of Z_Migrator: runs the database migration of adBazaProdukcja on request and logs who ran it.
using System;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_Migrator_06Migracja : Z_StronaKreatora
    {
        /// <summary>
        /// Used only in the log entry. When both are set, the Serwisant is named.
        /// </summary>
        public adBazaProdukcja.Encje.Serwisant Serwisant;
        public adBazaProdukcja.Encje.Uzytkownik Uzytkownik;
        private Button f_migruj;
        private Label f_wynik;

        public Z_Migrator_06Migracja() : base("Aktualizacja bazy danych", false)
        {
            f_migruj = DodajPole("", new Button { Text = "Aktualizuj bazę danych" }, 250);
            f_migruj.Click += new EventHandler(f_migruj_Click);
            f_wynik = DodajOpis("", 60);
        }

        public override void Reset()
        {
            // Reset enables the button and disables the base class's Dalej, so the page can be
            // left forward only after a successful run.
            f_migruj.Enabled = true;
            f_dalej.Enabled = false;
            f_wynik.Text = "";
        }

        private void f_migruj_Click(object sender, EventArgs e)
        {
            bool wersja_zero, przeterminowana, przemigrowano, potrzebna, bladOJednaWersje;
            string wersjaBazy;
            // The button is disabled before the run to stop a second click while it works.
            f_migruj.Enabled = false;
            // The entry is written before the run. It names the Serwisant, otherwise the
            // Uzytkownik, otherwise nobody.
            Ustawienia.Handler.ZrzucLog(DateTime.Now, "Aktualizacja bazy danych uruchomiona przez: " + (Serwisant != null ? Serwisant.ToString() : Uzytkownik != null ? Uzytkownik.ToString() : ""));
            // Of the out flags, only przeterminowana is used here, to choose the failure message.
            // wersjaBazy is used for the result text.
            if (Program.BazaProdukcji.SprawdzCzyAktualnaWersja(out wersja_zero, out przeterminowana, out przemigrowano, out potrzebna, out bladOJednaWersje, out wersjaBazy,
                Ustawienia.Handler.Wersja, Ustawienia.Handler.LicencjaProgramu, Ustawienia.Handler.WersjaZDnia, false))
            {
                adBazaProdukcja.Encje.Informacja[] informacje;
                // On success the version shown comes from the first Informacja row if it can be
                // read. Otherwise the wersjaBazy returned by the check is shown.
                if (adBazaProdukcja.Encje.Informacja.Wczytaj_Wszystkie(out informacje, Program.BazaProdukcji)) wersjaBazy = informacje[0].WersjaProgramu;
                f_wynik.Text = "Baza danych jest w wersji " + wersjaBazy + ".";
                f_dalej.Enabled = true;
            }
            else
            {
                // An expired licence takes priority over the general error message. In either case
                // the button is enabled again, so the run can be retried.
                f_wynik.Text = przeterminowana ? "Wersja programu jest spoza terminu ważności tej licencji." : "Błąd aktualizacji bazy danych (wersja bazy: " + wersjaBazy + ").";
                f_migruj.Enabled = true;
            }
        }
    }
}
