namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NONE is 0 and therefore the default.
    /// </summary>
    public enum TrybStanowiska
    {
        NONE=0,
        Wspoldzielone=1,

        /// <summary>Levels of the schedule's station tree (manager, brigade, brigade with its workers).</summary>
        Kierowniczy=2,
        Brygadzisty=3,
        BrygadzistyIPracownikow=4,
    }
}
