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

        // States of their own, outside the Akord_ band: awaiting the director's acceptance, an
        // error, and an assignment blocked from issuing materials.
        Akceptacja_Dyrektora=9,
        Blad=19,
        Zablokowany=20,
    }
}
