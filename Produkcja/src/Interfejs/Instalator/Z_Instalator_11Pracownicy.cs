// Installer page 11 of Z_Instalator: pracownicy, edited with Z_Pracownicy of the manager window.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using adWspolne;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_Instalator_11Pracownicy : Z_StronaKreatora
    {
        /// <summary>
        /// The manager window's employee tab is embedded unchanged, so adding, editing and saving
        /// employees are all handled inside it.
        /// </summary>
        private Kierownictwo.Pracownicy.Z_Pracownicy f_zakladka;

        public Z_Instalator_11Pracownicy() : base("Pracownicy", true)
        {
            f_zakladka = new Kierownictwo.Pracownicy.Z_Pracownicy();
            DodajKontrolke(f_zakladka);
        }

        public override void Reset()
        {
            // Each Reset prepares the tab again with the Szef role and an empty RodzajModulu map,
            // reloading the employees on every call.
            f_zakladka.Pracownicy_Przygotuj(adBazaProdukcja.Encje.Rola.Szef, new Dictionary<adBazaProdukcja.Encje.RodzajModulu, bool>());
        }
    }
}
