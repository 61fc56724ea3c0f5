namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Akord_ values equal the matching queue status plus 10 (W_kolejce 1 becomes 11,
    /// DoPrzygotowania 7 becomes 17).
    /// </summary>
    public enum StatusPrzydzialu
    {
        W_kolejce=1,
        W_tolku=2,
        Spauzowane=3,
        Zakończone=4,
        ZakonczonyAnulowany=5,
        Usuniety=6,
        DoPrzygotowania=7,
        PrzygotowaneCzesciowo=8,

        /// <summary>
        /// Not every queue status has a plus-10 Akord_ counterpart.
        /// </summary>
        Akord_W_kolejce=11,
        Akord_W_toku=12,
        Akord_DoPrzygotowania=17,
        Akord_PrzygotowaneCzesciowo=18,

        /// <summary>
        /// Other names the callers use for the same states: an open assignment that needs preparation
        /// (Przydzial, Wymagany...), one queued for work (DoWykonania, Niewymagany...), and a finished one.
        /// </summary>
        Przydzial=DoPrzygotowania,
        PrzydzialWAK=Akord_DoPrzygotowania,
        WymaganyKolejkowy=DoPrzygotowania,
        Wymagany=Akord_DoPrzygotowania,
        DoWykonania=W_kolejce,
        Akord_DoWykonania=Akord_W_kolejce,
        NiewymaganyKolejkowy=W_kolejce,
        Niewymagany=Akord_W_kolejce,
        Zakończony=Zakończone,
        ZakończonyWAK=Zakończone,

        // More names the callers use: in progress, paused, queued, finished, cancelled, deleted.
        W_Toku=W_tolku,
        WToku=W_tolku,
        Przerwa=Spauzowane,
        WKolejce=W_kolejce,
        Zakonczony=Zakończone,
        Zakonczono=Zakończone,
        WTrakcie=W_tolku,
        Anulowany=ZakonczonyAnulowany,
        Usunięty=Usuniety
    }
}
