/*
 * Entity contract that adds one readable, writable string Nazwa to IEncja.
 */
using tordeTo.Encje;

namespace adKontrolkiADVv2.HtmlNX.Encje
{
    public interface IFormaPlatnosciERP : IEncja
    {
        string Nazwa {get; set;}
    }
}
