/*
 * Entity with a Nazwa string and an int Ikona.
 */
namespace tordeTo.Encje
{
    public interface IKategoriaZestawienERP : IEncja
    {
        string Nazwa { get; set; }
        int Ikona { get; set; }
    }
}
