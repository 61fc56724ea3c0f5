// Migrator page 0 of Z_Migrator: the welcome text.
using System;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_Migrator_00Powitalny : Z_StronaKreatora
    {
        public Z_Migrator_00Powitalny() : base("Aktualizacja bazy programu Produkcja GT", false)
        {
            // The program version in this text is read once, when the page is built.
            DodajOpis("Kreator zaktualizuje bazę danych programu Produkcja GT do wersji " + Ustawienia.Handler.Wersja + ". Aby kontynuować, kliknij Dalej.", 60);
        }
    }
}
