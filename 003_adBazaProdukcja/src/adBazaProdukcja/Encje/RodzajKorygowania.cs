namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Brak is 0 and therefore the default.
    /// </summary>
    public enum RodzajKorygowania
    {
        Brak=0,
        TylkoSkladniki=1,
        TylkoSkladnikiStale=2,
        ProdukcjaPaletami=3,
        ProdukcjaPaletamiAdv=4,

        // Other names the callers use. The norm window lists Brak, Proporcjonalne, Reczne, Paletowe,
        // PaletoweAdv in value order; callers test the two component modes together (the raw
        // materials count, rejects of kind Surowiec) and the two pallet modes together (the pallets count).
        // No correction (a new norm's default).
        BezKorygowania = Brak,
        BrakKorygowania = Brak,
        Jak_Operacje = Brak,
        Tylko_wyrob = Brak,
        TylkoIlosci = Brak,
        n = Brak,
        // Components corrected by the raw materials entered.
        Proporcjonalne = TylkoSkladniki,
        Korygowanie = TylkoSkladniki,
        g = TylkoSkladniki,
        Procentowe = TylkoSkladniki,
        BezRW = TylkoSkladniki,
        DodawajWyliczonaRlkSurowca_UsuwajMagazynoweSurowce = TylkoSkladniki,
        SurowceBezWspolczynnikow = TylkoSkladniki,
        WgSkladnikowNormatywnych = TylkoSkladniki,
        OdProdukcji = TylkoSkladniki,
        PoKompletach = TylkoSkladniki,
        RecznieSayJestes = TylkoSkladniki,
        Skalowane_RW = TylkoSkladniki,
        W_Wydaniu_zew = TylkoSkladniki,
        WszystkoAutomatycznie = TylkoSkladniki,
        Majster1Korygowanie = TylkoSkladniki,
        WszystkoBezUslug = TylkoSkladniki,
        // Components corrected, fixed components.
        Reczne = TylkoSkladnikiStale,
        BezWygenerowania = TylkoSkladnikiStale,
        KorygowanieOpozniajace = TylkoSkladnikiStale,
        LiczZBuforemSilosowym = TylkoSkladnikiStale,
        z = TylkoSkladnikiStale,
        Uniwersalne = TylkoSkladnikiStale,
        RW = TylkoSkladnikiStale,
        Dynamiczne_UsuwajMagazynoweSurowce = TylkoSkladnikiStale,
        SurowceBezWspolczynnikowWyliczaneProporcjonalnieDoIlosci = TylkoSkladnikiStale,
        DocelowoWgSkladnikow = TylkoSkladnikiStale,
        OdBufora = TylkoSkladnikiStale,
        RecznieSayJestes2 = TylkoSkladnikiStale,
        WłasneRL = TylkoSkladnikiStale,
        W_Wydaniu_wew = TylkoSkladnikiStale,
        ZabranieReczne = TylkoSkladnikiStale,
        Majster2Korygowanie = TylkoSkladnikiStale,
        SamaUsluga = TylkoSkladnikiStale,
        // Production by pallets.
        Paletowe = ProdukcjaPaletami,
        Palety = ProdukcjaPaletami,
        d = ProdukcjaPaletami,
        BezPW = ProdukcjaPaletami,
        DodawajWyliczonaRlkSurowca_UsuwajProdukowaneSurowce = ProdukcjaPaletami,
        SurowceZeWspolczynnikiem = ProdukcjaPaletami,
        ZalogowanieUżytkownikaWłaścicielaPalety = ProdukcjaPaletami,
        KorygujPolamiIMagazynem = ProdukcjaPaletami,
        NaPodstawiePaletyPracownikaSumuj = ProdukcjaPaletami,
        Odrzut = ProdukcjaPaletami,
        RegulaNominalPol = ProdukcjaPaletami,
        ReplenishmentEin = ProdukcjaPaletami,
        wedlugIlosciGotowychWyrobowWBufoze = ProdukcjaPaletami,
        SkladnikNadrzednyZKorektamiMasowymiSeria = ProdukcjaPaletami,
        CL = ProdukcjaPaletami,
        // Production by pallets, extended (output pallets with their own cost weight and product family).
        PaletoweAdv = ProdukcjaPaletamiAdv,
        PaletyRW = ProdukcjaPaletamiAdv,
        f = ProdukcjaPaletamiAdv,
        PW = ProdukcjaPaletamiAdv,
        Dynamiczne_UsuwajProdukowaneSurowce = ProdukcjaPaletamiAdv,
        SurowceZeWspolczynnikiemWyliczaneProporcjonalnieDoIlosci = ProdukcjaPaletamiAdv,
        IndywidualneZasilanieWgPalet = ProdukcjaPaletamiAdv,
        KorygujPolamiIMagazynemZBrakami = ProdukcjaPaletamiAdv,
        NaPodstawiePaletyPracownikaSeriami = ProdukcjaPaletamiAdv,
        Braki = ProdukcjaPaletamiAdv,
        RegulaNominalNieregularne = ProdukcjaPaletamiAdv,
        ReplenishmentVier = ProdukcjaPaletamiAdv,
        wedlugIlosciGotowychWyrobowNaStanowisku = ProdukcjaPaletamiAdv,
        SkladnikNadrzednyZDostepnoscia = ProdukcjaPaletamiAdv,
        Optymalizowania = ProdukcjaPaletamiAdv,
        WagaKosztu = ProdukcjaPaletamiAdv,
        CUDostawcze = ProdukcjaPaletamiAdv
    }
}
