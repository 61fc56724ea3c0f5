
/*
 * Entity pairing a Nazwa with a KodZUS string.
 */
namespace tordeTo.Encje
{
    public interface IPowodRozwiazaniaERP : IEncja
    {
        string Nazwa { get; set; }
        string KodZUS { get; set; }
    }
}
