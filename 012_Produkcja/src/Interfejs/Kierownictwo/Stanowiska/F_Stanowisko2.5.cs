using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;


using adKontrolki.Interfejs.Kontrolki.Siatka.ListaEncji;

using Utils = Produkcja.Interfejs.Kontrolki.Utils;
using Kolorystyka = Produkcja.Interfejs.Kontrolki.Kolorystyka;
using adFormatki.Interfejs.Kontrolki.Siatka;

using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolki.Interfejs.Kontrolki.Siatka.WirtualnaSiatka;
using Produkcja.Interfejs.Raporty.Artykuly.RaportyLposow;
using Produkcja.Przeksztalcenia;
using Produkcja.Biznes.LogikaRaportow.RaportyArtykuly.RaportyLposow;
using Produkcja.Interfejs.Zlecenia;
using Produkcja.Interfejs.Raporty;
using Produkcja.Interfejs.Raporty.Ogolne.HarmonogramRealizacji;
using Produkcja.Biznes.LogikaRaportow.RaportyOgolne.HarmonogramRealizacji;
using Produkcja.Interfejs.Technologie.Stanowiska.Operacje;
using Produkcja.Biznes.LogikaRaportow.RaportyOgolne;
using Produkcja.Interfejs.Kontrolki.Siatki;
using Produkcja.Baza;
using Produkcja.Biznes.LogikaRaportow.RaportyOgolne.HarmonogramRealizacji.HarmonogramRealizacjiLekki;
using Produkcja.Testy;
using Produkcja.Interfejs.Kierownictwo.Stanowiska;
using Produkcja.Interfejs.IntegracjaNexo;
using Produkcja.Interfejs.Kontrolki.Przypisania;
using Produkcja.Interfejs.Kontrolki;
using adKontrolki.Interfejs.Kontrolki.Siatka;
using adFormatki.Interfejs.Kontrolki.Powiadomienia;
using adKontrolki.Interfejs.Kontrolki.Siatka.ListaEncji.Kolumny;
using DevExpress.XtraGrid.Columns;
using adKontrolki.Interfejs.Formatki;
using DevExpress.Data.Filtering;
using System.Net.Sockets;
using System.IO.Ports;
using CellTagProg;
using System.Runtime.Remoting.Activation;
using ProdukcjaNX;
using adKontrolki.Interfejs.Kontrolki;

namespace Produkcja.Interfejs.Kierownictwo.Stanowiska
{
    public partial class F_Stanowisko2 : Form
    {
        /// <summary>
        /// True when no user already on this station has the same Id; compares by Id, not by
        /// reference, so a separately loaded copy of an assigned user still counts as assigned.
        /// </summary>
        bool UzytkownikNieprzypisany(Uzytkownik b)=> !stanowisko.Uzytkownicy.Select(u => u.Id).Contains(b.Id);

        /// <summary>
        /// Stations whose parent differs from this one's; two stations both without a parent
        /// compare equal and are excluded.
        /// </summary>
        bool InnyOjciec(Stanowisko s) => s.Ojciec_Id != stanowisko.Ojciec_Id;

        /// <summary>
        /// Only active workers pass, and only when the kind matches the mode: machine stations take
        /// machine workers, worker stations take regular ones; any other mode matches nobody.
        /// </summary>
        bool PracownikZgodnyZTrybem(Pracownik p) => p.Aktywny && ((stanowisko.Tryb == TrybStanowiska.Maszynowe && p.Rodzaj == RodzajPracownika.Maszyniowy) || (stanowisko.Tryb == TrybStanowiska.Pracownicze && p.Rodzaj == RodzajPracownika.Regularny));

        bool InneStanowisko(Stanowisko s) => s.Id != stanowisko.Id;

        /// <summary>
        /// Same test as AktywnePodrzedneStanowisko: active direct children only, not deeper
        /// descendants.
        /// </summary>
        bool AktywnePodrzedne(Stanowisko s) => s.Ojciec_Id == stanowisko.Id && s.Aktywne;

        bool AktywnePodrzedneStanowisko(Stanowisko s) => s.Ojciec_Id == stanowisko.Id && s.Aktywne;
    }
}
