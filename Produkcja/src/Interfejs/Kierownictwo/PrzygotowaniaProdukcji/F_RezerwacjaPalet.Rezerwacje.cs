namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    // Lets a component tab (Z_SkladnikPalety) show its reservation changes
    // in the window's list of chosen pallets and in the summary.
    public partial class F_RezerwacjaPalet
    {
        internal void OdswiezRezerwacje()
        {
            ZaladujListeWybranych();
            PokazSurowce();
        }
    }
}
