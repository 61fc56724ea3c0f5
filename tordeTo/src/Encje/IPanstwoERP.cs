/*
 * Entity with Nazwa, KodPanstwaUE and a CzlonekUE flag.
 */
namespace tordeTo.Encje
{
    public interface IPanstwoERP: IEncja
    {
        string Nazwa { get; set; }
        string KodPanstwaUE { get; set; }
        bool CzlonekUE { get; set; }
    }
}
