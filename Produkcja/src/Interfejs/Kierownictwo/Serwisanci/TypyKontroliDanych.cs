/*
 * Enums for data-check results: a table-or-column kind, a three-level result kind, and the type of
 * object a result refers to.
 */
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Serwisanci
{
    /// <summary>
    /// Values start at 2, so 0 and 1 name no member and a default value matches neither.
    /// </summary>
    enum RodzajKorzenia
    {
        Tabela = 2,
        Columna = 3
    }

    /// <summary>
    /// Numbered 1 to 3 in the order Ostrzeżenie, Błąd, Błąd_krytyczny, with no zero member.
    /// </summary>
    public enum RodzajWynikuKontroliDanych
    {
        Ostrzeżenie = 1,
        Błąd = 2,
        Błąd_krytyczny = 3
    }


    /// <summary>
    /// Numbered 1 to 34 without gaps. A new type added at the end keeps the existing numbers, while
    /// inserting one mid-list shifts every number after it.
    /// </summary>
    public enum TypObiektuWynikuKontroliDanych
    {
        Bloczek = 1,
        Blokada = 2,
        Cennik = 3,
        Hala = 4,
        Informacja = 5,
        Licencja = 6,
        Log_serwisowy = 7,
        Norma = 8,
        Numerator = 9,
        Odrzut_produkcji = 10,
        Opiekun = 11,
        Pole_ustawienia = 12,
        Połączenie = 13,
        Powiadomienie = 14,
        Pozycja_cennika = 15,
        Pozycja_cennika_dokument = 16,
        Pozycja_normy = 17,
        Pozycja_ruchu_magazynowego = 18,
        Pozycja_zlecenia = 19,
        Pracownik = 20,
        Produkcja = 21,
        Prośba_o_normę = 22,
        Przerwa = 23,
        Przydział = 24,
        Ruch_magazynowy = 25,
        Serwisant = 26,
        Stacja_robocza = 27,
        Stanowisko = 28,
        Układ_tabeli = 29,
        Użytkownik_moduły = 30,
        Użytkownik = 31,
        Widok = 32,
        Wymówka = 33,
        Zlecenie = 34
    }
}
