namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Values jump (5, 33, 44, 1000); they are stored numbers and must stay unchanged.
    /// </summary>
    public enum RodzajOdrzutu
    {
        ElementUszkodzony=1,
        // Damaged elements are the rejects that SferaNX.WystawRWNaOdrzuty issues on their own RW.
        OsobnyDokument=ElementUszkodzony,
        Surowiec=2,
        RozchodPaletyZaplanowany=3,
        RozchodDokumentem=4,
        RezerwacjaPalety=5,
        RozchodPaletyPoMontazu=33,
        WyrobDodatkowy=44,
        RI_Dobrane=1000,
        RI_Domawiane=1001,

        // Other names the callers use. Their lists pair up as BazaProdukcji's do: rejects (ElementUszkodzony)
        // and raw materials (Surowiec) per component; pallets used (Zaplanowany, PoMontazu), issued by
        // document and reserved; what is kept when the lists are rebuilt (Zaplanowany, PoMontazu, WyrobDodatkowy).
        // Damaged elements, rejects.
        Odpad = ElementUszkodzony,
        Odrzut = ElementUszkodzony,
        Braki = ElementUszkodzony,
        Komplet = ElementUszkodzony,
        Produkcja = ElementUszkodzony,
        WejsciowkaOdLinii = ElementUszkodzony,
        Materialowy = ElementUszkodzony,
        Techniczny = ElementUszkodzony,
        ZwrotNaStan = ElementUszkodzony,
        SkładnikPrzydziału = ElementUszkodzony,
        i = ElementUszkodzony,
        // Raw materials used, per component.
        WydaneLaczne = Surowiec,
        Wydanie = Surowiec,
        WZmagazynuOdpad = Surowiec,
        z = Surowiec,
        // A pallet taken into the assignment (scanned, planned for issue).
        Dostawa = RozchodPaletyZaplanowany,
        WZmagazynu = RozchodPaletyZaplanowany,
        WejsciowkaPowrot = RozchodPaletyZaplanowany,
        PaletaPoczatkowa = RozchodPaletyZaplanowany,
        WyrobWadliwy = RozchodPaletyZaplanowany,
        wyrob_na_buforze = RozchodPaletyZaplanowany,
        Wypisanie = RozchodPaletyZaplanowany,
        PR_Co = RozchodPaletyZaplanowany,
        ZP = RozchodPaletyZaplanowany,
        RozchodProdukcja = RozchodPaletyZaplanowany,
        ZdjecieZPaletyMASTER = RozchodPaletyZaplanowany,
        SurowiecZJednegoWydaniaNieKompletny = RozchodPaletyZaplanowany,
        Php = RozchodPaletyZaplanowany,
        p = RozchodPaletyZaplanowany,
        // A pallet issued by a document (WZ), with or without an assignment.
        PaletaRozchód = RozchodDokumentem,
        PR_RozchodBezPrzydzialu = RozchodDokumentem,
        Dokument = RozchodDokumentem,
        RozchodDzienny = RozchodDokumentem,
        KoniecProdukcji = RozchodDokumentem,
        // A pallet reserved for the assignment.
        PaletaPozostalaZPoprzedniejProdukcj = RezerwacjaPalety,
        zaliczenie_rozchodu = RezerwacjaPalety,
        NadprogramowePrzyjęcie = RezerwacjaPalety,
        WejscieRezerwolePrzydzialu = RezerwacjaPalety,
        PR_DoDok = RezerwacjaPalety,
        // A pallet used after the assembly (what the planned issues become on acceptance).
        Blad = RozchodPaletyPoMontazu,
        Nadmiarowy = RozchodPaletyPoMontazu,
        NaProdukcję = RozchodPaletyPoMontazu,
        WejsciowkaPowrotInnyMagazyn = RozchodPaletyPoMontazu,
        DoOceny = RozchodPaletyPoMontazu,
        WyrobWadliwyDeklaracja = RozchodPaletyPoMontazu,
        wyrob_na_magazynie = RozchodPaletyPoMontazu,
        PrzygotowanieWozDoWysylki = RozchodPaletyPoMontazu,
        ZPPR = RozchodPaletyPoMontazu,
        RozchodProdukcja_Korekta = RozchodPaletyPoMontazu,
        ZdjecieZPaletyAUTO = RozchodPaletyPoMontazu,
        OdrzutMaterialowy = RozchodPaletyPoMontazu,
        Pdp = RozchodPaletyPoMontazu,
        pp = RozchodPaletyPoMontazu,
        // Extra products, issued beyond the plan.
        PozaNormatywem = WyrobDodatkowy,
        Wydanie_Ponadplanowo_Do_Produkcji = WyrobDodatkowy,
        // The two quantity columns of the extra-items grid.
        RoboczyPrzychodMozna = RI_Dobrane,
        RoboczyPrzychodBezMoznaDoOceny = RI_Domawiane
    }
}
