// Installer page 10 of Z_Instalator: stacje robocze, edited with Z_StacjeRobocze of the manager window.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using adWspolne;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_Instalator_10StacjeRobocze : Z_StronaKreatora
    {
        /// <summary>
        /// The manager window's tab is embedded as-is, so all editing and saving happens inside it.
        /// </summary>
        private Kierownictwo.StacjeRobocze.Z_StacjeRobocze f_zakladka;

        public Z_Instalator_10StacjeRobocze() : base("Stacje robocze", true)
        {
            f_zakladka = new Kierownictwo.StacjeRobocze.Z_StacjeRobocze();
            DodajKontrolke(f_zakladka);
        }

        public override void Reset()
        {
            // Each Reset prepares the tab again with the Szef role and an empty RodzajModulu map,
            // so it reloads its data on every call.
            f_zakladka.StacjeRobocze_Przygotuj(adBazaProdukcja.Encje.Rola.Szef, new Dictionary<adBazaProdukcja.Encje.RodzajModulu, bool>());
        }
    }
}
