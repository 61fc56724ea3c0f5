/*
 * Object types numbered 1 to 18 in sequence, with outliers: Naklejka 99, document types 100 to
 * 103, Inwentaryzacja 111, SynchronizacjaSerii 999, LokalizacjaA4 1015 and RIodprawa 9999. NONE is
 * written -0, which is plain 0 and so the default.
 */
namespace adBazaProdukcja.Encje
{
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
        LokalizacjaA4=1015,
        Naklejka=99,
        DokumentGT=100,
        TransformataDokumentu=101,
        ZrodloDanychDokumentu=102,
        PGT_Rozchody=103,
        Inwentaryzacja=111,
        SynchronizacjaSerii=999,
        RIodprawa=9999,
    }
}
