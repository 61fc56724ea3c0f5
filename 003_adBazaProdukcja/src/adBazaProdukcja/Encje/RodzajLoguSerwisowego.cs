namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Values are grouped in numeric bands (1 to 12, 98 to 100, 999, 1000s, 2000s, 3000, 4000); 9
    /// is unused.
    /// </summary>
    public enum RodzajLoguSerwisowego
    {
        NONE=0,
        LogowanieSerwisanta = 1,
        WylogowanieSerwisanta = 2,
        WykonanieKontroliDanych = 3,
        DodanieKluczaLicencyjnego = 4,
        WykonanoMigracjeBazyDanych = 5,
        BladWykonywaniaMigracjiBazyDanych = 6,
        BrakLicencjiSfery = 7,
        WstawRozchodProdukcjiZeStanowiska = 8,
        KorygowanieCzasuNormy = 10,
        KorygowanieWynikuPorudukcji = 11,
        BladMontazu = 12,
        /// <summary>
        /// 98 and 99 are the generic warning and error codes.
        /// </summary>
        WarringOgolny = 98,
        BladOgolny = 99,
        RozwiazanieIndywidualne = 100,
        SPY=999,
        /// <summary>
        /// Codes 1001 and up, together with 2000, mark specific error types.
        /// </summary>
        ERRUsuwanieNadmiarowegoBloczka = 1001,
        ERRMigracji = 1002,
        ERRBladImportuNorm = 2000,
        ImportNorm = 2001,
        BladUslugiFinalizujacej = 3000,
        WMS = 4000,

        /// <summary>
        /// The generic information code, beside the generic warning (98) and error (99).
        /// </summary>
        Informacja = 97,
        // Other names the callers use for general information.
        Inne = Informacja,
        Inny = Informacja,
        System = Informacja,
        KomunikatSerwisowy = Informacja,
        // Other names the callers use for the generic warning and error.
        OstrzeżenieBazodanowe = WarringOgolny,
        Blad = BladOgolny,
        Błąd = BladOgolny,
        Error = BladOgolny,
        AppErr = BladOgolny,
        ErrorAplikacjiWindows = BladOgolny,
        Blad_danych = BladOgolny,
        BladProceduryZapisu = BladOgolny,
        Komunikat_Bledu = BladOgolny,
        // Other names the callers use for the handheld collectors and WMS operations.
        Android = WMS,
        Kolektory = WMS,
        KolektoryLab = WMS,
        KolektoryOK = WMS,
        OperatorWozka = WMS,
        Rezerwacja = WMS,
        WMS_DopisanoRuch = WMS,
        Bład_dostepu_do_WMS_Inwentaryzacji = WMS,
        Inwentura = WMS,
        // Other names the callers use for the customer-specific solutions ("RI - ...").
        RI_Talnerio = RozwiazanieIndywidualne,
        Produkcja_ZP = RozwiazanieIndywidualne,
        UstawianieReguly = RozwiazanieIndywidualne,
        Diagnostyczny = RozwiazanieIndywidualne,
        WulkanizacjaRawAgencja = RozwiazanieIndywidualne,
        WyrobCustom = RozwiazanieIndywidualne,
        TworzenieRekordu = RozwiazanieIndywidualne,
        ZmianaStatusu = RozwiazanieIndywidualne,
        CzynnościTechniczne = RozwiazanieIndywidualne,
        // Other names the callers use: missing Sfera licence, a corrected production result, the norm import.
        Sfera_BrakLicencji = BrakLicencjiSfery,
        Zdarzenie = KorygowanieWynikuPorudukcji,
        Info = ImportNorm
    }
}
