namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Wszedzie is 0, so an unset value means visible everywhere.
    /// </summary>
    public enum WidocznoscPola
    {
        Wszedzie=0,
        ListyWP=1,
        ListySR=2,
        SR_WP=3,
        Listy=4,
        SR=5,
        WP=6,
        Nigdzie=7
    }
}
