/*
 * Attached to its owner through the pair IdObiektu and TypObiektu. It carries Numer, Bank and
 * Waluta strings and the IBAN and Podstawowy flags.
 */
namespace tordeTo.Encje
{
    public interface IRachunekBankowyERP : IEncja
    {
        string Nazwa { get; set; }
        int IdObiektu { get; set; }
        TypObiektuRachunkuBankowegoERP TypObiektu { get; set; }
        string Numer { get; set; }
        string Bank { get; set; }
        bool IBAN { get; set; }
        string Waluta { get; set; }
        bool Podstawowy {get; set;}
    }
}
