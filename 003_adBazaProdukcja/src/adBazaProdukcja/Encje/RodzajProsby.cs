namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// No zero member, so the default value is unnamed.
    /// </summary>
    public enum RodzajProsby
    {
        Utworzenie = 1,
        Aktualizacja=2,

        // Other names the callers use: a request to make a norm, and one to change it.
        UtworzNorme=Utworzenie,
        Nowa=Utworzenie,
        Norma=Utworzenie,
        EdytujNorme=Aktualizacja,
        NorUst=Aktualizacja
    }
}
