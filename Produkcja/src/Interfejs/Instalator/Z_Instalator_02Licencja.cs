// Installer page 2 of Z_Instalator: the licence key, checked by adLicencja. Only a key that the check accepts becomes WpisanaLicencja; none is made here.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using adWspolne;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_Instalator_02Licencja : Z_StronaKreatora
    {
        private TextBox f_klucz;
        private Label f_komunikat;

        public Z_Instalator_02Licencja() : base("Licencja", false)
        {
            DodajOpis("Wpisz klucz licencji otrzymany od opiekuna programu.");
            f_klucz = DodajPole("Klucz licencji:", new TextBox { Multiline = true, Height = 80 }, 560);
            f_komunikat = DodajOpis("");
            f_komunikat.ForeColor = System.Drawing.Color.Firebrick;
        }

        public SqlConnectionStringBuilder ConnectionStringSubiekt;
        /// <summary>
        /// Set only by Sprawdz. It is null after a rejected key and holds the accepted Licencja
        /// after a key passes, and the private setter keeps other classes from replacing it.
        /// </summary>
        public adBazaProdukcja.Encje.Licencja WpisanaLicencja { get; private set; }

        public override void Reset()
        {
            // Only the error text is cleared. The typed key stays in the field, so returning to
            // the page keeps it.
            f_komunikat.Text = "";
        }

        protected override bool Sprawdz()
        {
            string err;
            // A new Licencja is built on every check, so nothing from an earlier accepted key is
            // reused.
            adBazaProdukcja.Encje.Licencja licencja = new adBazaProdukcja.Encje.Licencja(Program.BazaProdukcji);
            // The key is trimmed, so spaces and line breaks around a pasted multi-line key are
            // ignored. On rejection, err is shown in red under the field and the page refuses to
            // move on.
            if (!licencja.Wczytaj(out err, f_klucz.Text.Trim()))
            {
                WpisanaLicencja = null;
                f_komunikat.Text = err;
                return false;
            }
            // The trimmed key is stored on the object only after Wczytaj has accepted it.
            licencja.Klucz = f_klucz.Text.Trim();
            WpisanaLicencja = licencja;
            return true;
        }
    }
}
