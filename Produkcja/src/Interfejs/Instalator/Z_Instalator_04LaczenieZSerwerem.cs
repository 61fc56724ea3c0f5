// Installer page 4 of Z_Instalator: the SQL Server that will hold the production database, proposed from the ERP connection.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using adWspolne;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_Instalator_04LaczenieZSerwerem : Z_StronaKreatora
    {
        private TextBox f_serwer;
        private CheckBox f_windows;
        private TextBox f_uzytkownik;
        private TextBox f_haslo;

        public Z_Instalator_04LaczenieZSerwerem() : base("Serwer bazy Produkcji GT", false)
        {
            DodajOpis("Wskaż serwer SQL, na którym ma być baza programu Produkcja GT.");
            f_serwer = DodajPole("Serwer:", new TextBox());
            f_windows = DodajPole("", new CheckBox { Text = "Uwierzytelnianie Windows" });
            f_uzytkownik = DodajPole("Użytkownik:", new TextBox());
            f_haslo = DodajPole("Hasło:", new TextBox { UseSystemPasswordChar = true });
        }

        /// <summary>
        /// When set before Reset, its server and login details prefill the fields. Sprawdz never
        /// reads it.
        /// </summary>
        public SqlConnectionStringBuilder ConnectionStringGT;

        public SqlConnectionStringBuilder ConnectionStringMaster
        {
            get
            {
                // The builder is made anew from the fields on every read and points at master, so
                // the check needs only the server, not any particular database.
                SqlConnectionStringBuilder b = new SqlConnectionStringBuilder { DataSource = f_serwer.Text.Trim(), InitialCatalog = "master", IntegratedSecurity = f_windows.Checked };
                // With Windows authentication the typed user name and password are left out of the
                // connection string.
                if (!f_windows.Checked) { b.UserID = f_uzytkownik.Text; b.Password = f_haslo.Text; }
                return b;
            }
        }

        public override void Reset()
        {
            // Prefilling happens only while the server field is empty, so a server the user typed
            // is not overwritten when Reset runs again. If ConnectionStringGT has an empty
            // DataSource, the field stays empty and the next Reset copies the values again.
            if (ConnectionStringGT != null && f_serwer.Text.Length == 0)
            {
                f_serwer.Text = ConnectionStringGT.DataSource;
                f_windows.Checked = ConnectionStringGT.IntegratedSecurity;
                f_uzytkownik.Text = ConnectionStringGT.UserID;
                f_haslo.Text = ConnectionStringGT.Password;
            }
        }

        protected override bool Sprawdz()
        {
            // The master connection string is tested as a string extension call. Until it succeeds
            // the page shows a warning with the typed server name and does not let the user move
            // on.
            if (!ConnectionStringMaster.ConnectionString.SprawdzConnectionString(true))
            {
                MessageBox.Show("Nie można połączyć się z serwerem " + f_serwer.Text + ".", "Serwer bazy Produkcji GT", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
    }
}
