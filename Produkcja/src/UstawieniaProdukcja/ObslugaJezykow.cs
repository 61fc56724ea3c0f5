/*
 * Maps a language number and a Wyrazenie value to a display string. Language 1 returns Polish text
 * for every value listed in its switch. Language 2 knows only AktualneZadanie. Any other language,
 * and any value a switch does not list, yields the placeholder "###".
 */
namespace Produkcja.UstawieniaProdukcja
{
    public static class ObslugaJezykow
    {
        /// <summary>
        /// The caller gets a string for every input and never an exception, so unknown input shows
        /// up as visible "###" text rather than a failure.
        /// </summary>
        public static string Get(int jezyk , Wyrazenie wyrazenie)
        {
            // PL
            if (jezyk == 1)
            {
                // Each case returns at once, so no case falls through and the order of the cases
                // does not matter.
                switch (wyrazenie)
                {
                    case Wyrazenie.AktualneZadanie: return "Aktualne zadanie";
                    case Wyrazenie.WyrobGotowy: return "Wyrób gotowy";
                    case Wyrazenie.Symbol: return "Symbol";
                    case Wyrazenie.Nazwa: return "Nazwa";
                    case Wyrazenie.Ilosc: return "Ilość";
                    case Wyrazenie.CzasNa1szt: return "Czas na 1 szt.";
                    case Wyrazenie.Opis: return "Opis";
                    case Wyrazenie.Przydzial: return "Przydział";
                    case Wyrazenie.DodatkoweInformacje: return "Dodatkowe informacje";
                    case Wyrazenie.Zlecenie: return "Zlecenie";
                    case Wyrazenie.Uwagi: return "Uwagi";
                    case Wyrazenie.Pliki: return "Pliki";
                    case Wyrazenie.Zablokuj: return "zablokuj";
                    case Wyrazenie.Raporty: return "raporty";
                    case Wyrazenie.Odswiez: return "odśwież";
                    case Wyrazenie.ZakonczZadanie: return "zakończ zadanie";
                    case Wyrazenie.CzasDoBlokady: return "Czas do blokady";
                    case Wyrazenie.PaletyNaWejsciu: return "Palety na wejściu";
                    case Wyrazenie.PaletyNaWyjsciu: return "Palety na wyjściu";
                    case Wyrazenie.Edytuj: return "edytuj";
                    case Wyrazenie.Usun: return "usuń";
                    case Wyrazenie.Dodaj: return "dodaj";
                    case Wyrazenie.Wydrukuj: return "wydrukuj";
                    case Wyrazenie.Start: return "Start";
                    case Wyrazenie.Mielo: return "Minęło";
                    case Wyrazenie.Pozostalo: return "Pozostało";
                    case Wyrazenie.PlanowanyKoniec: return "Planowany koniec";
                    case Wyrazenie.PokazListeZadan: return "pokaż listę zadań";
                    // These captions join several labels with " | " and " - " inside one string,
                    // so the caller receives the combined text as a single value and does not
                    // build it from parts.
                    case Wyrazenie.SymbolINazwa: return "Symbol | Nazwa";
                    case Wyrazenie.KodDataUtworzeniaIRaportujacyiUwagi: return "Kod - Data utworzenia | Raportujący i uwagi";
                    case Wyrazenie.IloscNaPalecieINumerKodDostawy: return "Ilość na palecie | Numer - Kod dostawy";
                    case Wyrazenie.Zuzycie: return "Zużycie";
                    case Wyrazenie.OpakowanieWyprodukowanoINumerKodDostawy: return "Opakowanie - Wyprodukowano | Numer - Kod dostawy";

                    // Reached by any Wyrazenie value that has no case above, including values
                    // added to the enum later without a translation.
                    default: return "###";
                }
            }
            // UA
            else if (jezyk == 2)
            {
                // Only one value has a Ukrainian text here, so with jezyk 2 a call such as Get(2,
                // Wyrazenie.Symbol) returns "###" rather than the Polish "Symbol".
                switch (wyrazenie)
                {
                    case Wyrazenie.AktualneZadanie: return "Поточне завдання";
                    default: return "###";
                }
            }
            else return "###";
        }
    }
}
