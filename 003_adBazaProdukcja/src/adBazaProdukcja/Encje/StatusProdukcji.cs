namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Do_Akceptacji is 0 and therefore the default.
    /// </summary>
    public enum StatusProdukcji
    {
        Do_Akceptacji=0,
        Zaakceptowane=1

        
    }
}
