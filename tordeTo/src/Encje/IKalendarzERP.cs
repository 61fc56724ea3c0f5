
/*
 * Entity with Nazwa and RodzajGodzin, plus arrays of IKalendarzCyklERP and IKalendarzWyjatekERP
 * items.
 */
namespace tordeTo.Encje
{
    public interface IKalendarzERP : IEncja
    {
        string Nazwa { get; set; }
        RodzajGodzinERP RodzajGodzin { get; set; }
        IKalendarzCyklERP[] KalendarzCykle { get; set; }
        IKalendarzWyjatekERP[] KalendarzWyjatki { get; set; }
    }
}
