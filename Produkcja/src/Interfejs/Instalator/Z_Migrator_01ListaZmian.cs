// Migrator page 1 of Z_Migrator: the versions of the program and of its database.
using System;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_Migrator_01ListaZmian : Z_StronaKreatora
    {
        private Label f_wersje;

        public Z_Migrator_01ListaZmian() : base("Zmiany w nowej wersji", false)
        {
            f_wersje = DodajOpis("", 60);
        }

        public override void Reset()
        {
            adBazaProdukcja.Encje.Informacja info;
            // The text is rebuilt on every Reset, so it reflects the database at that moment. If
            // Wczytaj fails, the database version shows as "(nieznana)" and the page still opens.
            f_wersje.Text = "Wersja programu: " + Ustawienia.Handler.Wersja + Environment.NewLine + "Wersja bazy danych: " +
                (adBazaProdukcja.Encje.Informacja.Wczytaj(out info, Program.BazaProdukcji, 1, false) ? info.WersjaProgramu : "(nieznana)");
        }
    }
}
