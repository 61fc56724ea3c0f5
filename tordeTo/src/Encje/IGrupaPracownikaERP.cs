
/*
 * Entity with only a settable Nazwa, used as IPracownikERP.Grupa.
 */
namespace tordeTo.Encje
{
    public interface IGrupaPracownikaERP : IEncja
    {
        string Nazwa { get; set; }
    }
}
