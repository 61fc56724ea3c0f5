/*
 * Root contract extended by most entity interfaces here; Id and Baza are both read-only.
 */
namespace tordeTo.Encje
{
    public interface IEncja
    {
        int Id { get; }
        IBazaERP Baza { get; }
    }
}
