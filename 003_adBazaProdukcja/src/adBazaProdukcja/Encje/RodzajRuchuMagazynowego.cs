namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// No zero member; values run from 1 to 3.
    /// </summary>
    public enum RodzajRuchuMagazynowego
    {
        WydanieNaProdukcję=1,
        WydanieNadmiaroweNaProdukcję=2,
        PrzyjęcieZProdukcji=3,
        PrzyjecieZProdukcji=PrzyjęcieZProdukcji // another spelling the callers use
    }
}
