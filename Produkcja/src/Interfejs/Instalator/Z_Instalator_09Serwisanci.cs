// Installer page 9 of Z_Instalator: the service technicians, added and edited with F_Serwisant.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using adWspolne;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_Instalator_09Serwisanci : Z_StronaKreatora
    {
        private ListBox f_lista;

        public Z_Instalator_09Serwisanci() : base("Serwisanci", true)
        {
            // After the dialog closes with OK, Reset reloads the list so a newly added technician
            // appears.
            Button dodaj = DodajPole("", new Button { Text = "Dodaj serwisanta..." }, 200);
            // Passing null to PopUp opens the dialog for a new technician.
            dodaj.Click += (s, e) => { if (Kierownictwo.Serwisanci.F_Serwisant.PopUp(null) == DialogResult.OK) Reset(); };
            f_lista = DodajPole("Serwisanci:", new ListBox { Height = 300 }, 560);
            // The is check ignores a double-click with nothing selected, because SelectedItem is
            // then null. Reset runs only if the edit ends with OK.
            f_lista.DoubleClick += (s, e) => { if (f_lista.SelectedItem is adBazaProdukcja.Encje.Serwisant && Kierownictwo.Serwisanci.F_Serwisant.PopUp((adBazaProdukcja.Encje.Serwisant)f_lista.SelectedItem) == DialogResult.OK) Reset(); };
        }

        public override void Reset()
        {
            // The list is cleared first. If Wczytaj_Wszystkie fails it stays empty, and no error
            // is shown.
            f_lista.Items.Clear();
            adBazaProdukcja.Encje.Serwisant[] serwisanci;
            if (adBazaProdukcja.Encje.Serwisant.Wczytaj_Wszystkie(out serwisanci, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                f_lista.Items.AddRange(serwisanci);
        }
    }
}
