/*
 * Predicates that test users, positions and workers against the position being edited in this
 * form, held in the field stanowisko, which must be set before any of them is called.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;



using Kolorystyka = Produkcja.Interfejs.Kontrolki.Kolorystyka;

using tordeTo.Encje;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kierownictwo.Stanowiska;
using Produkcja.Interfejs.Kontrolki;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data.Filtering;
using System.Net.Sockets;
using System.IO.Ports;
using System.Runtime.Remoting.Activation;
using ProdukcjaNX;

namespace Produkcja.Interfejs.Kierownictwo.Stanowiska
{
    public partial class F_Stanowisko2 : Form
    {
        /// <summary>
        /// Matches by Id, not by reference, so a separate object for a user already assigned to the
        /// position still counts as assigned.
        /// </summary>
        bool UzytkownikNieprzypisany(Uzytkownik b)=> !stanowisko.Uzytkownicy.Select(u => u.Id).Contains(b.Id);

        bool InnyOjciec(Stanowisko s) => s.Ojciec_Id != stanowisko.Ojciec_Id;

        /// <summary>
        /// Returns true only for an active worker of kind Normalny while the position's mode is
        /// NONE; in any other mode every worker gives false.
        /// </summary>
        bool PracownikZgodnyZTrybem(Pracownik p) => p.Aktywny && ((stanowisko.Tryb == TrybStanowiska.NONE && p.Rodzaj == RodzajPracownika.Normalny) || (stanowisko.Tryb == TrybStanowiska.NONE && p.Rodzaj == RodzajPracownika.Normalny));

        bool InneStanowisko(Stanowisko s) => s.Id != stanowisko.Id;

        bool AktywnePodrzedne(Stanowisko s) => s.Ojciec_Id == stanowisko.Id && s.Aktywne;

        bool AktywnePodrzedneStanowisko(Stanowisko s) => s.Ojciec_Id == stanowisko.Id && s.Aktywne;
    }
}
