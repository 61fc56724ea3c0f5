namespace tordeTo.Encje
{
    /// <summary>
    /// A product feature (its definition).
    /// </summary>
    public interface ICechaTowaruERP : IEncja
    {
        string Nazwa { get; set; }
    }
}
