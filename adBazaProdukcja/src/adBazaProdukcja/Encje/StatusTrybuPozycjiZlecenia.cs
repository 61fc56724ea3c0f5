namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// ProstyNONE is 0; the Kaskadowy states run from 10 to 12, the other states from 13.
    /// </summary>
    public enum StatusTrybuPozycjiZlecenia
    {
        ProstyNONE=0,
        KaskadowyCzekajacy=10,
        KaskadowyMozliwy=11,
        KaskadowyGotowy=12,

        // States of their own, kept as set (not recomputed from the cascade): a position partly
        // dependent on others (yellow lock), one unlocked by hand for the order, and the markers
        // the schedule and order trees show.
        Zablokowane=13,
        DlaZleceniaOdblokowana=14,
        PołączonyZProdukcją=15,
        Wycofany=16,
        Wydzielony=17,
        Ostatnia=18,
        Wydana=19,
        Potwierdzona=20,
        Wstrzymany=21,
        ZIssue=22,
        ZReceipt=23,
        SurowceWMagazynieZamowione=24,
        SurowceWMagazynieNiezamowione=25,
        AnulujP=26,
        AnulujOP=27,
    }
}
