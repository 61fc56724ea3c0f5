// Migrator page 3 of Z_Migrator: the licence in force, which the user confirms.
using System;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_Migrator_03Licencja : Z_StronaKreatora
    {
        private Label f_licencja;
        /// <summary>
        /// Public, so its state can be read outside this class. The page itself never tests it.
        /// </summary>
        public CheckBox f_potwierdzam;

        public Z_Migrator_03Licencja() : base("Licencja", false)
        {
            f_licencja = DodajOpis("", 40);
            f_potwierdzam = DodajPole("", new CheckBox { Text = "Potwierdzam, że licencja obejmuje aktualizowaną wersję programu" }, 600);
        }

        public override void Reset()
        {
            // With no licence loaded, "Brak licencji" is shown; otherwise the licence's ToString
            // text.
            f_licencja.Text = Ustawienia.Handler.LicencjaProgramu == null ? "Brak licencji" : "Licencja: " + Ustawienia.Handler.LicencjaProgramu.ToString();
            // Every Reset clears the confirmation, so it has to be given again on each pass
            // through the page.
            f_potwierdzam.Checked = false;
        }
    }
}
