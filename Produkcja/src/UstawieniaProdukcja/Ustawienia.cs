namespace Produkcja.UstawieniaProdukcja
{

    /// <summary>
    /// Members ending in TZC sit after NaWszystkie as 3 and 4. Order by value does not follow
    /// strictness.
    /// </summary>
    public enum KonczeniePrzydzialowNaRaty
    {
        ///<summary>
        ///innymi słowy, brak walidacji na ilość zrealizowaną i pozostającą względem ilości przydzielonej
        ///</summary>
        CalkowityZakaz = 0,
        TylkoBezPrzygotowan = 1,

        ///<summary>
        ///innymi słowy, brak np. ostrzeżeń na ilość zrealizowaną i pozostającą względem ilości przydzielonej
        ///</summary>
        NaWszystkie = 2,
        TylkoBezPrzygotowanTZC = 3,
        NaWszystkieTZC = 4
    }

    /// <summary>
    /// Standardowo is 0 and is the default when nothing is set.
    /// </summary>
    public enum KonczeniePrzydzialowNaRatyTestowej
    {
        Standardowo = 0,
        WliczajTylkoIloscOkej = 1,
        /// <summary>
        /// Good and second-grade units together are compared with the plan.
        /// </summary>
        WliczajWszystko = 2
    }
    public enum KorygowanieWP
    {
        Brak = 0,
        Korygowanie = 1,
        KorygowanieZrozbijaniem = 2,
    }
    /// <summary>
    /// Wylaczone is 0, so an unset periodicity means off.
    /// </summary>
    public enum OkresowoscZPc
    {
        Wylaczone = 0,
        Rok = 1,
        Kwartal = 2,
        Miesiac = 3,
        Tydzien = 4,
        Dzien = 5
    }
    /// <summary>
    /// Wylaczone is not used here. Brak is 0 and acts as the default.
    /// </summary>
    public enum PowiadomieniaAnulowanychZadan
    {
        Brak = 0,
        TylkoPoZalogowaniu = 1,
        TylkoDanejStacji = 2,
        Wszystkie = 3
    }
    ///<summary>potwierdzone na GT</summary>
    public enum PoziomZarzadzanieTerminami
    {
        Brak = 0,
        Pelne = 1,
        TylkoInformowanie = 2
    }
    ///<summary>potwierdzone na GT</summary>
    public enum ProdukcjaWedlugNorm
    {
        ///<summary>
        ///bez kontroli, brak norm i SzPr w ogóle nie wpływają na możliwość utworzenia ZP
        ///</summary>
        Dowolnie = 0,
        ///<summary>
        ///wyświetlane jest ostrzeżenie o braku normy i SzPr dla produktu w ZP
        ///</summary>
        Ostrzegaj = 1,
        ///<summary>
        ///wyświetlany jest komunikat o braku normy i SzPr przez co nie da się zatwierdzić danego ZP
        ///</summary>
        ZabronionaZReki = 2
    }
    /// <summary>
    /// Identyfikator is 0 and is the default tile caption. Values 1 to 6 are name formats.
    /// </summary>
    public enum RodzajeKafelkowPracownikow
    {
        Identyfikator = 0,
        ImieNazwisko = 1,
        INazwisko = 2,
        ImieN = 3,
        NazwiskoImie = 4,
        NImie = 5,
        NazwiskoI = 6
    }
    /// <summary>
    /// NONE is -1, so it never collides with a real kind, all of which are 0 or higher.
    /// </summary>
    public enum RodzajePrzydzialow
    {
        ///<summary>nigdy nie tworzy się z tą wartością, używana jest dla pseudo-wiersza "Rodzaj przydziału" na ekranie ustawień firmowych</summary>
        NONE = -1,
        ///<summary>przydział nie ma częściowania na wiele kafelków pracownika</summary>
        TylkoKolejkowe = 0,
        /// <summary>
        /// Wszystkie is 1, between TylkoKolejkowe (0) and TylkoAkordowe (2). The numeric order is
        /// therefore not a ranking.
        /// </summary>
        Wszystkie = 1,
        TylkoAkordowe = 2,
    }
    public enum UkladInterfejsuPracownika
    {
        Pionowy = 0,
        Poziomy = 1,
    }
    /// <summary>
    /// Brak is 0 and is the default. Values 1 to 3 add stricter quantity checks on WP.
    /// </summary>
    public enum KontrolaIlosciNaWP
    {
        /// <summary>
        /// Zatwierdzić można nawet jeżeli ilość wyrobów na WP jest mniejsza niż suma ilości na zadaniach - jest to luźne zarządzanie produkcją - bez potwierdzeń
        /// </summary>
        Brak = 0,
        /// <summary>
        /// W momencie probo podejmowania kolejnego wyrobu, odbywa się sprawdzanie bieżącego WP i jeżeli zostało by przekroczone (skutkiem bieżącego WP i dodania kolejnego przydziału dla danego zadania), wyświetlane jest pytanie czy dodać kolejny przydział zadania bo wyrób zacznie być skutkiem produkcji na kolejnym WP ???
        /// </summary>
        NieWiecejNiz = 1
        ,
        /// <summary>
        /// Zatwierdzić (i zapisać wyrób OK) można dopiero wtedy, gdy dla ZP wykonano wyroby OK w ilości takiej jaka się na nie zgłosiło - tylko tyle a nie więcej !!
        /// </summary>
        DokladnieTyle = 2,
        /// <summary>
        /// Zatwierdzić (i zapisać wyrób OK) można dopiero wtedy, gdy dla ZP wykonano wyroby OK w ilości takiej jaka się na nie zgłosiło - pracownik może wyprodukować więcej ale po zrealizowaniu przydziału dla tego ZP nie da się tworzyć kolejnych przydziałów o bieżącym WP 
        /// </summary>
        TyleLubWiecej = 3,
    }
    /// <summary>
    /// Brak is 0, so an unset filter shows all workers.
    /// </summary>
    public enum FiltrPracownikow
    {
        Brak = 0,
        WgStacji = 1,
        WgStacjiOrazPrzydzialow = 2,
        WgHali = 3
    }
    public enum DaneZKNaKafelku
    {
        Brak = 0,
        NumerZkSymbolKh = 1,
        NumerZkNrOryginalu = 2,
        NumerZkNrOryginaluNazwaKh = 3
    }
    /// <summary>
    /// Access values rise with the rights granted, from BrakDostepu at 0 to PelnyDostep at 3.
    /// </summary>
    public enum DostepDoZlecenProdukcji
    {
        BrakDostepu = 0,
        TylkoPodglad = 1,
        TylkoEdycja = 2,
        PelnyDostep = 3,
    }
    public enum DostepDoECP
    {
        BrakDostepu = 0,
        TylkoPodglad = 1,
        OgraniczonaEdycja = 2,
        PelnyDostep = 3,
    }
    /// <summary>
    /// This list has five levels, so PelnyDostep is 4 here, unlike 3 in DostepDoZlecenProdukcji. Do
    /// not mix these enums by integer value.
    /// </summary>
    public enum DostepDoHarmonogramow
    {
        BrakDostepu = 0,
        TylkoPodglad = 1,
        TylkoEdycja = 2,
        EdycjaUsuwanie = 3,
        PelnyDostep = 4,
        /// <summary>
        /// Brygadzista: tylko własny harmonogram (widok płaski jego stanowiska).
        /// </summary>
        Własny = 5,
        /// <summary>
        /// Produkcja: stanowiska przypisane użytkownikowi zamiast stanowisk jego hali.
        /// </summary>
        PoStanowiskach = 6,
    }
    /// <summary>
    /// PelnyDostep is 2 here. The same name has a different value in each Dostep enum.
    /// </summary>
    public enum DostepDoHarmonogramowFirmy
    {
        BrakDostepu = 0,
        TylkoPodglad = 1,
        PelnyDostep = 2
    }
    public enum DostepDoUwalnianiaNaHarmonogramie
    {
        BrakDostepu = 0,
        PelnyDostep = 1
    }
    /// <summary>
    /// BrakDostepu is 0, so an unset enum grants no access. Higher values open more screens and
    /// elements.
    /// </summary>
    public enum DostepDoSymulacjiKreatoraZlecen
    {
        /// <summary>domyślny</summary>
        BrakDostepu = 0,
        TylkoEkrany345_BezElementow = 1,
        TylkoEkrany345_ZElementami = 2,
        WszystkieEkrany_BezElementow = 3,
        WszystkieEkrany_ZElementami = 4,
        WszystkieEkrany_ZElementamiAzDoZapisz = 5
    }
    /// <summary>
    /// Values 3 to 6 pair an acceptance scope with or without modification. Odd values exclude
    /// modification and even values include it.
    /// </summary>
    public enum DostepDoWynikowProdukcji
    {
        ///<summary>domyślny - ale ext dodaje drogą programową uprawnienia MAX</summary>
        BrakDostepu = 0,
        TylkoPodglad = 1,
        TylkoModyfikacja = 2,
        AkceptacjaTylkoRozliczonych_BezModyfikacji = 3,
        AkceptacjaTylkoRozliczonych_PlusModyfikacja = 4,
        AkceptacjaWszystkich_BezModyfikacji = 5,
        AkceptacjaWszystkich_PlusModyfikacja = 6,
    }
    public enum DostepDoWydanZpoziomuBiura
    {
        ///<summary>domyślny - ale ext dodaje drogą programową uprawnienia MAX</summary>
        BrakDostepu = 0,
        PelnyDostep = 1
    }
    public enum DostepDoWycofaniaWP
    {
        /// <summary>domyślny</summary>
        BrakDostepu = 0,
        PelnyDostep = 1
    }
    public enum DostepDoMenuAsortymentow
    {
        /// <summary>domyślny</summary>
        BrakDostepu = 0,
        TylkoPodglad = 1,
        PelnyDostep = 2,
    }

    public enum DrukowanieEtykiet
    {
        BrakObslugi = 0,
        DomyslnieNie = 1,
        DomyslnieTak = 2,
        /// <summary>
        /// Etykiety drukuje kolejka wydruków w bazie danych, nie stacja zaraz po zakończeniu produkcji.
        /// </summary>
        Przez_bazę_danych = 3,
    }
    public enum SposobPodejmowaniaZadan
    {
        ///<summary>punktualne wykonanie pojedynczych wyrobów</summary>
        Standardowe = 0,
        Calkowite = 1
    }
    /// <summary>
    /// Only TylkoProsty is explicit. ProstyIkaskadowy is implicitly 1 and TylkoKaskadowy 2, so
    /// reordering the names changes their values.
    /// </summary>
    public enum DostepneTrybyZP
    {
        TylkoProsty = 0,
        ProstyIkaskadowy,
        TylkoKaskadowy,
    }
    /// <summary>
    /// The names the schedule screens give the DostepneTrybyZP value with no order modes.
    /// </summary>
    public static class TrybyZP
    {
        public const DostepneTrybyZP Brak = DostepneTrybyZP.TylkoProsty;
        public const DostepneTrybyZP Niekatywne = DostepneTrybyZP.TylkoProsty;
    }
    public enum EdycjaDokumentowNaZP
    {
        BrakDostepu = 0,
        DodajDokument = 1
    }
    public enum EdycjaCzasowNaWP
    {
        ///<summary>
        ///Edycja czasów dozwolona bez żadnych ograniczeń.
        ///</summary>
        Dowolnie = 0,
        ///<summary>
        ///Pracownik może edytować czasy w wyrobach gotowych, ale tylko za autoryzacją. 
        /// Dotyczy tylko sytuacji, gdy wyrób gotowy dotyczy innego brygadzisty niż pracuje dany pracownik - w tej sytuacji za każdym razem gdy chce edytować, czy usunąć wyrób przezeń zaksięgowany, to musi przejść autoryzację os ub lub brygadzisty, do którego należy przydział.
        ///</summary>
        Autoryzacja = 1,
        ///<summary>
        ///Edycja czasów w wyrobach gotowych zabroniona - tak dla pracownika jak i brygadzisty. 
        /// Przysługuje ona jedynie osobom z ub
        ///</summary>
        Brak = 2
    }
    /// <summary>
    /// NaPoczatek is implicitly 1. Moving it above NaKoniec would swap the meanings of stored 0 and
    /// 1.
    /// </summary>
    public enum WstawianiePrzydzialuKoszykowego
    {
        NaKoniec = 0,
        NaPoczatek
    }
    /// <summary>
    /// Zero is NieMoze, the most restrictive option, so an unset value blocks taking up the ZP
    /// elsewhere.
    /// </summary>
    public enum ZPcStanowisk
    {
        ///<summary>ZP nie można podjąć wszędzie poza tym stanowiskiem</summary>
        NieMoze = 0,
        ///<summary>ZP można podjąć bez ograniczeń na wszystkich stanowiskach, ale wymaga poświadczenia</summary>
        Poswiadczenie = 1,
        ///<summary>ZP można podjąć bez ograniczeń na wszystkich stanowiskach i nie wymaga pos</summary>
        BezOgraniczen = 2,
        ///<summary>ZP można podjąć bez ograniczeń na wszystkich stanowiskach z poziomu odblokowania r.d.p., ale wykonanie odbywa się z tego stanowiska</summary>
        BezOgraniczenPlusPoswiadczenieInneStanowiska = 3,
        ///<summary>ZP można podjąć bez ograniczeń na wszystkich stanowiskach z poziomu odblokowania r.d.p. i wykonanie odbywa się na różnych stanowiskach</summary>
        BezOgraniczenPlusInneStanowiska = 4
    }
    public enum KontrolaWykonywaniaZadanKh
    {
        /// <summary>domyślny</summary>
        Brak = 0,
        TylkoInformuj = 1,
        Blokada = 2
    }
    ///<summary>
    ///Typ: Z listy
    ///Moduł: Produkcja
    ///Prefix: PodswietlanieKafelkow_
    ///</summary>
    public enum PodswietlanieKafelkow
    {
        ///<summary>domyślny</summary>
        Brak = 0,
        TenSamSymbol = 1,
        TenSamSymbolOrazZP = 2,
        TenSamSymbolLubZP = 3
    }
    public enum DostepDoEdycjiKhNaZP
    {
        BrakDostepu = 0,
        PelnyDostep = 1
    }
    public enum SortowanieKafelkowPracownikow
    {
        Stanowisko = 0,
        Pracownik = 1,
    }
    public enum SortowanieHarmonogramu
    {
        NazwiskoImie = 0,
        NazwaStanowiska = 1,
    }
    /// <summary>
    /// The values combine as flags would: 3 covers both 1 (ZO for raw materials) and 2 (MM for
    /// sets). They are not declared with [Flags].
    /// </summary>
    public enum RodzajRezerwacjiZaopatrzenia
    {
        ///<summary>
        ///<para>nie tworzony jest żaden dokument, ostrzegana jest jedynie rezerwacja z poziomu Kartoteki Towarów</para>
        ///</summary>
        Brak = 0,
        ///<summary>
        ///tworzony jest ZO dla surowców
        ///</summary>
        TylkoSurowce = 1,
        ///<summary>
        ///tworzony jest MM na komplety/wyroby półprodukcyjne
        ///</summary>
        TylkoKomplety = 2,
        ///<summary>
        ///tworzony jest ZO dla surowców i MM na komplety/wyroby półprodukcyjne
        ///</summary>
        KompletySurowce = 3,
    }
    public enum RodzajRozbijaniaPozycji
    {
        BrakRozbijania = 0,
        RozbijPoPozycji = 1
    }
    /// <summary>
    /// Values 1 to 28 are single items. Values from 1000 up are combined items, kept in a separate
    /// range so new single items can be added below 1000.
    /// </summary>
    public enum Wyrazenie
    {
        AktualneZadanie = 1,
        WyrobGotowy = 2,
        Symbol = 3,
        Nazwa = 4,
        Ilosc = 5,
        CzasNa1szt = 6,
        Opis = 7,
        Przydzial = 8,
        DodatkoweInformacje = 9,
        Zlecenie = 10,
        Uwagi = 11,
        Pliki = 12,
        Zablokuj = 13,
        Raporty = 14,
        Odswiez = 15,
        ZakonczZadanie = 16,
        CzasDoBlokady = 17,
        PaletyNaWejsciu = 18,
        PaletyNaWyjsciu = 19,
        Edytuj = 20,
        Usun = 21,
        Dodaj = 22,
        Wydrukuj = 23,
        Start = 24,
        Mielo = 25,
        Pozostalo = 26,
        PlanowanyKoniec = 27,
        PokazListeZadan = 28,
        SymbolINazwa = 1000,
        KodDataUtworzeniaIRaportujacyiUwagi = 1001,
        IloscNaPalecieINumerKodDostawy = 1002,
        Zuzycie = 1003,
        OpakowanieWyprodukowanoINumerKodDostawy = 1004
    }

}
