/*
 * Entry tied to one ITowarERP, with a NazwaJednMiary, a decimal Przelicznik and a DlaNaklejek
 * flag.
 */
namespace tordeTo.Encje
{
    public interface IJednostkiMiaryERP: IEncja
    {
        int Towar_Id { get; }
        ITowarERP Towar { get; set; }
        string NazwaJednMiary { get; set; }
        decimal Przelicznik { get; set; }
        bool DlaNaklejek { get; set; }
    }
}
