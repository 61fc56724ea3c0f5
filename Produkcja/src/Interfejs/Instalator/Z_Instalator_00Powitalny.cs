// Installer page 0 of Z_Instalator: the welcome text.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using adWspolne;

namespace Produkcja.Interfejs.Instalator
{
    /// <summary>
    /// A fixed page: it overrides neither Reset nor Sprawdz, so moving past it depends only on
    /// Z_StronaKreatora.
    /// </summary>
    public class Z_Instalator_00Powitalny : Z_StronaKreatora
    {
        public Z_Instalator_00Powitalny() : base("Witamy w instalatorze programu Produkcja GT", false)
        {
            // The extra argument 60 is given only to this long text. The closing hint uses the
            // DodajOpis default.
            DodajOpis("Kreator połączy program z bazami programu magazynowego, zapisze licencję, utworzy lub dołączy bazę Produkcji GT " +
                "i pozwoli wprowadzić kalendarz firmy, użytkowników, serwisantów, stacje robocze, pracowników, stanowiska i magazyny.", 60);
            DodajOpis("Aby kontynuować, kliknij Dalej.");
        }
    }
}
