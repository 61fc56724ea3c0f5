namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NONE is -1; PodElementy is 0 and so is the default value.
    /// </summary>
    public enum RodzajLokalizacjiWMS
    {
        NONE=-1,
        PodElementy = 0,
        Masowa = 1,
        InOut = 10,
        Jocker=20,
        Zaginelo=30,

        /// <summary>
        /// Other names the callers use for the location of items ("pod elementy", of the general kind).
        /// </summary>
        Pod_element=PodElementy,
        Ogolny=PodElementy,

        // Other names the callers use: a shelf or warehouse place for items, the station's location
        // (InOut, "Stanowiskowa"), the bulk receipt location, and the location of lost items.
        Regal=PodElementy,
        Regał=PodElementy,
        Magazyn=PodElementy,
        PodProdukcje=InOut,
        PrzyjeciaMasowe=Masowa,
        Zaginiona=Zaginelo
    }
}
