namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// The single member is 0.
    /// </summary>
    public enum TrybFaktow
    {
        DoZlecenCyklicznych=0,

        // Other names the callers use when they make a norm (the only mode, the default).
        Brak=DoZlecenCyklicznych,
        Bez_zgodnosci=DoZlecenCyklicznych,
        Jak_Mechanizm=DoZlecenCyklicznych,
        MaszynaCzas=DoZlecenCyklicznych
    }
}
