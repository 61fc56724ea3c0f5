namespace tordeTo.Encje
{
    /// <summary>
    /// A reason for a failed CRM deal.
    /// </summary>
    public interface ICrmTransakcjaNieudanaERP : IEncja
    {
        string Nazwa { get; set; }
    }
}
