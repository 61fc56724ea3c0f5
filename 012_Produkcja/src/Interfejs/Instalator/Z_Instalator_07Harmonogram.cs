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
            f_harmonogram.HarmonogramFirmy_Przygotuj(adBazaProdukcja.Encje.Rola.Szef, new Dictionary<adBazaProdukcja.Encje.RodzajModulu, bool>());
        }
    }
}
