/*
 * Stocktake states, spaced by tens after Aktywna 1. No member is 0.
 */
namespace adBazaProdukcja.Encje
{
    public enum StatusInwtaryzacji
    {
        Aktywna=1,  
        Wykonana=10,
        Anulowana=20,
    }
}
