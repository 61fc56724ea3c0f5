// Installer page 12 of Z_Instalator: stanowiska, edited with Z_Stanowiska of the manager window.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using adWspolne;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_Instalator_12Stanowiska : Z_StronaKreatora
    {
        /// <summary>
        /// The manager window's workstation tab is embedded unchanged, so all editing and saving of
        /// stanowiska happens inside it.
        /// </summary>
        private Kierownictwo.Stanowiska.Z_Stanowiska f_zakladka;

        public Z_Instalator_12Stanowiska() : base("Stanowiska", true)
        {
            f_zakladka = new Kierownictwo.Stanowiska.Z_Stanowiska();
            DodajKontrolke(f_zakladka);
        }

        public override void Reset()
        {
            // Each Reset prepares the tab again with the Szef role and an empty RodzajModulu map,
            // reloading the stanowiska on every call.
            f_zakladka.Stanowiska_Przygotuj(adBazaProdukcja.Encje.Rola.Szef, new Dictionary<adBazaProdukcja.Encje.RodzajModulu, bool>());
        }
    }
}
