// Migrator page 7 of Z_Migrator; no page leads to it.
using System;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_Migrator_07DodatkowaKonfiguracja : Z_StronaKreatora
    {
        public Z_Migrator_07DodatkowaKonfiguracja() : base("Dodatkowa konfiguracja", false)
        {
            DodajOpis("Aby kontynuować, kliknij Dalej.");
        }
    }
}
