namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NONE=-0 is plain 0 and therefore the default.
    /// </summary>
    public enum TypObiektu
    {
        NONE=-0,
        Przydzial = 1,
        Pracownik_UporzadkujBloczkiPracnowika = 2,
        Pracownika_Konsola = 3,
        NormaProdukcji=4,
        HarmonogramPracy=5,
        Montaz=6,
        Wynik_Produkcji = 7,
        Harmonogram_NowyPrzydzial=8,
        Harmonogram_EdycjaPrzydzialowStanowiska=9,
        ZlecenieProdukcji=10,
        PrzygotowanieElementowStanowiska=11,
        Paleta=12,
        ZlecenieProdukcjiCyklicznej=13,
        EtykietaPozycjiZlecenia=14,
        Lokalizacja=15,
        Parametr=16,
        SESJA=17,
        SledzenieOperacji=18,
        /// <summary>
        /// LokalizacjaA4 is Lokalizacja (15) plus 1000.
        /// </summary>
        LokalizacjaA4=1015,
        /// <summary>
        /// Values from 99 upward are spaced into bands; keep the numbers unchanged.
        /// </summary>
        Naklejka=99,
        DokumentGT=100,
        TransformataDokumentu=101,
        ZrodloDanychDokumentu=102,
        PGT_Rozchody=103,
        Inwentaryzacja=111,
        SynchronizacjaSerii=999,
        RIodprawa=9999,

        // Other names the callers use (locks and numerators taken under one name are read under the other).
        Przydział = Przydzial,
        PrzydzialProdukcji = Przydzial,
        PrzydziałProdukcji = Przydzial,
        // The console lock on a worker (BazaProdukcji.ZalozBlokadeStanowiskaPracownika takes it on the worker id).
        Pracownik = Pracownika_Konsola,
        Stanowisko = Pracownika_Konsola,
        MontażGT = Montaz,
        Produkcja = Wynik_Produkcji,
        PRODUKCJA = Wynik_Produkcji,
        WynikProdukcji = Wynik_Produkcji,
        // The order-creation wizard locks the chosen customer orders under ZlecenieProdukcji.
        ZleceniaProdukcji = ZlecenieProdukcji,
        Zlecenie = ZlecenieProdukcji,
        Z_PRODUKCJI = ZlecenieProdukcji,
        ZamówienieKlienta = ZlecenieProdukcji,
        dokumentERP = ZlecenieProdukcji,
        IDokumentERP_Id = ZlecenieProdukcji,
        // BazaProdukcji takes this lock on the position when it adds assignments to it.
        PozycjaZlecenia = Harmonogram_NowyPrzydzial,
        // The dispatch's WZ numbers.
        Numerator_Dokumenty_GT = RIodprawa
    }
}
