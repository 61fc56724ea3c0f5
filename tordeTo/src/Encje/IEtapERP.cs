/*
 * Minimal entity that adds only a settable Nazwa to IEncja.
 */
namespace tordeTo.Encje
{
    public interface IEtapERP : IEncja
    {
        string Nazwa { get; set; }
    }
}
