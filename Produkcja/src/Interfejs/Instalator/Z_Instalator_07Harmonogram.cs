// Installer page 7 of Z_Instalator: the company calendar, edited with Z_HarmonogramFirmy of the manager window.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using adWspolne;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_Instalator_07Harmonogram : Z_StronaKreatora
    {
        public Kierownictwo.HarmonogramFirmy.Z_HarmonogramFirmy f_harmonogram;

        public Z_Instalator_07Harmonogram() : base("Kalendarz firmy", false)
        {
            f_harmonogram = new Kierownictwo.HarmonogramFirmy.Z_HarmonogramFirmy();
            DodajKontrolke(f_harmonogram);
        }

        public override void Reset()
        {
            // The installing user is the service row (user 1), as after the database page; an install resumed
            // at this page has no user yet.
            if (Ustawienia.Handler.WybranyUżytkownik == null
                && adBazaProdukcja.Encje.Uzytkownik.Wczytaj(out adBazaProdukcja.Encje.Uzytkownik uzytkownik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, 1))
                Ustawienia.Handler.UstawUzytkownika(uzytkownik);
            f_harmonogram.HarmonogramFirmy_Przygotuj(adBazaProdukcja.Encje.Rola.Szef, new Dictionary<adBazaProdukcja.Encje.RodzajModulu, bool>());
            // The installation adds and edits the company calendar whatever the user's access and the modules
            // (workers are given one on the next pages); adding still needs the planner licence.
            foreach (Control przycisk in f_harmonogram.Controls.Find("f_dodaj", true).Concat(f_harmonogram.Controls.Find("f_edytuj", true)).Concat(f_harmonogram.Controls.Find("f_edytuj2", true)))
                przycisk.Enabled = przycisk.Name != "f_dodaj" || Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.Planista];
        }
    }
}
