// Migrator page 5 of Z_Migrator; no page leads to it.
using System;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_Migrator_05WstepnaKonfiguracja : Z_StronaKreatora
    {
        public Z_Migrator_05WstepnaKonfiguracja() : base("Wstępna konfiguracja", false)
        {
            DodajOpis("Aby kontynuować, kliknij Dalej.");
        }
    }
}
