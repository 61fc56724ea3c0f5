namespace tordeTo.Encje
{
    /// <summary>
    /// A delivery address of a contractor, held as an address-history entry.
    /// </summary>
    public interface IAdresDostawy_KontrahentERP : IEncja
    {
        int Kontrahent_Id { get; }
        IKontrahentERP Kontrahent { get; set; }
        int AdresH_Id { get; }
        IAdresHistoriaERP AdresH { get; set; }
    }
}
