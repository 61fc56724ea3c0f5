
/*
 * Entity with only a settable Nazwa.
 */
namespace tordeTo.Encje
{
    public interface IOpisAbsencjiERP : IEncja
    {
        string Nazwa { get; set; }
    }
}
