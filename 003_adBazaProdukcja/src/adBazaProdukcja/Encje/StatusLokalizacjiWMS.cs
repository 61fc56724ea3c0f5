namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Nieaktywna is 0, so an unset status reads as inactive.
    /// </summary>
    public enum StatusLokalizacjiWMS
    {
        Nieaktywna=0,
        Aktywna=1,
        Inwentura=2,

        // Other names the callers use: an open (free) location, and one under stocktaking.
        Otwarta=Aktywna,
        Wolna=Aktywna,
        Inwentaryzacja=Inwentura,
        InwentaryzacjaProduktu=Inwentura
    }
}
