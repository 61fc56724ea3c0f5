// Installer page 14 of Z_Instalator: the closing page; Dalej ends the installer.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using adWspolne;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_Instalator_14Finalizacja : Z_StronaKreatora
    {
        public Z_Instalator_14Finalizacja() : base("Instalacja zakończona", false)
        {
            DodajOpis("Program Produkcja GT został zainstalowany. Po kliknięciu Dalej program uruchomi się ponownie.");
            f_anuluj.Visible = false;
        }
    }
}
