namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Brak is 0 and therefore the default.
    /// </summary>
    public enum StatusLoguSerwisowego
    {

        Brak=0,
        DoWyslania = 1,
        Wyslany = 2,

        // Other names the callers use for a log to be mailed to the service (errors, failures, open
        // and new entries), as the library's own error logs are.
        WyslacMailem = DoWyslania,
        Blad = DoWyslania,
        Błąd = DoWyslania,
        BladCiezki = DoWyslania,
        Bledny = DoWyslania,
        Bledy = DoWyslania,
        Krytyczny = DoWyslania,
        NoweBledy = DoWyslania,
        Nowy = DoWyslania,
        NowyLog = DoWyslania,
        NowyNierozwiązany = DoWyslania,
        NieObsluzony = DoWyslania,
        Niepoprawne = DoWyslania,
        Niepowodzenie = DoWyslania,
        Nierealizowany = DoWyslania,
        B_Tealizowany = DoWyslania,
        OdpowiedzNegatywna = DoWyslania,
        NieZaakceptowany = DoWyslania,
        Nie = DoWyslania,
        Oczekuje = DoWyslania,
        Oczekujący = DoWyslania,
        Otwarte = DoWyslania,
        Otwarty = DoWyslania,
        Aktywny = DoWyslania,
        Zarejestrowano = DoWyslania,
        Ostrzeżenie = DoWyslania,
        Martwy = DoWyslania,
        Surowe = DoWyslania,
        // Other names the callers use for a log already mailed.
        WyslanyMail = Wyslany,
        // Other names the callers use for a log that is not mailed (information, success).
        Info = Brak,
        Informacja = Brak,
        OK = Brak,
        Ok = Brak,
        Poprawny = Brak,
        Powodzenie = Brak,
        Wykonano = Brak,
        Bez_bledu = Brak,
        Zaakceptowany = Brak,
        Puste = Brak,
        Odczytany = Brak,
        Rozpoczęto = Brak,
        Zakonczony = Brak
    }
}
