namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// ProstyNONE is 0; the Kaskadowy states run from 10 to 12.
    /// </summary>
    public enum StatusTrybuPozycjiZlecenia
    {
        ProstyNONE=0,
        KaskadowyCzekajacy=10,
        KaskadowyMozliwy=11,
        KaskadowyGotowy=12

    }
}
