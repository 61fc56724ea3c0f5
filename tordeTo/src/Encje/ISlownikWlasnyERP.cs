
/*
 * Entity with a settable SlownikId and Nazwa; SlownikId has no object counterpart.
 */
namespace tordeTo.Encje
{
    public interface ISlownikWlasnyERP : IEncja
    {
        int SlownikId { get; set; }
        string Nazwa { get; set; }
    }
}
