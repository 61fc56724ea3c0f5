// Migrator page 2 of Z_Migrator: the service technician (or the main user) logs in; Z_Migrator fills the list, the support partner data and checks the password.
using System;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_Migrator_02Logowanie : Z_StronaKreatora
    {
        public ComboBox f_serwisant;
        public TextBox f_haslo;
        public Label f_nazwa, f_adres, f_miasto, f_kod, f_email, f_tel1, f_tel2, f_www, f_nip;

        public Z_Migrator_02Logowanie() : base("Logowanie serwisanta", false)
        {
            f_serwisant = DodajPole("Serwisant:", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            f_haslo = DodajPole("Hasło:", new TextBox { UseSystemPasswordChar = true });
            DodajOpis("Opiekun programu:", 20);
            f_nazwa = DodajOpis("", 20); f_adres = DodajOpis("", 20); f_kod = DodajOpis("", 20); f_miasto = DodajOpis("", 20);
            f_nip = DodajOpis("", 20); f_tel1 = DodajOpis("", 20); f_tel2 = DodajOpis("", 20); f_email = DodajOpis("", 20); f_www = DodajOpis("", 20);
        }

        public override void Reset()
        {
            f_haslo.Text = "";
        }
    }
}
