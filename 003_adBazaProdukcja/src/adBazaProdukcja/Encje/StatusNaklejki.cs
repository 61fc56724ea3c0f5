namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// PZ statuses sit at 10 and 11; NONE is 0.
    /// </summary>
    public enum StatusNaklejki
    {
        NONE=0,
        PZ_Niepotwierdzona=10,
        PZ_Potwierdzona=11,

        // Other names the callers use: no status, and a receipt sticker before and after its PZ is matched.
        Nieznany=NONE,
        Puste=NONE,
        NieZakonczona=NONE,
        PrzyjecieProdukcji_Oczekuje=PZ_Niepotwierdzona,
        PrzyjecieProdukcji_Zrealizowane=PZ_Potwierdzona
    }
}
