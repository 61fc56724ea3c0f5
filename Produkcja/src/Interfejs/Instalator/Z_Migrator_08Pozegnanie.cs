// Migrator page 8 of Z_Migrator: the closing page; Dalej restarts the program.
using System;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_Migrator_08Pozegnanie : Z_StronaKreatora
    {
        public Z_Migrator_08Pozegnanie() : base("Aktualizacja zakończona", false)
        {
            DodajOpis("Baza danych została zaktualizowana. Po kliknięciu Dalej program uruchomi się ponownie.");
            f_anuluj.Visible = false;
        }
    }
}
