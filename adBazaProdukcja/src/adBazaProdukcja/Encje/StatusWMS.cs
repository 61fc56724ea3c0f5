namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Nieaktywny is 0 and therefore the default.
    /// </summary>
    public enum StatusWMS
    {
        Nieaktywny=0,
        Aktywny=1,
        Masowy=4,
        Usunieta=5,
        WydanieZewnetrzne=6,

        // States of their own: a label not found at a stocktake (damaged), one held by a
        // stocktake, and one in automatic issue.
        Uszkodzony=2,
        WMSInwentaryzacja=3,
        WMSAutoWydanie=7,
    }
}
