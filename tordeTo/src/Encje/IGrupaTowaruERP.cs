/*
 * Entity holding the strings Nazwa and NrAnalityka, both settable.
 */
namespace tordeTo.Encje
{
    public interface IGrupaTowaruERP: IEncja
    {
        string Nazwa { get; set; }
        string NrAnalityka { get; set; }
    }
}
