namespace tordeTo.Encje
{
    /// <summary>
    /// An employee feature (its definition).
    /// </summary>
    public interface ICechaPracownikaERP : IEncja
    {
        string Nazwa { get; set; }
    }
}
