/*
 * Entity with Nazwa, a TypGminyERP, a KodGUS string and a Powiat string.
 */
namespace tordeTo.Encje
{
    public interface IGminaERP: IEncja
    {
        string Nazwa { get; set; }
        TypGminyERP TypGminy { get; set; }
        string KodGUS { get; set; }
        string Powiat { get; set; }
    }
}
