namespace tordeTo.Encje
{
    /// <summary>
    /// A contractor feature (its definition).
    /// </summary>
    public interface ICechaKontrahentaERP : IEncja
    {
        string Nazwa { get; set; }
    }
}
