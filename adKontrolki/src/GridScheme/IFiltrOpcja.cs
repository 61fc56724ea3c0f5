/*
 * Declares a read-only contract exposing a Napis string, a Wartosc object and a Bold flag.
 */
namespace adKontrolki.GridScheme
{
    public interface IFiltrOpcja
    {
        string Napis { get; }
        object Wartosc { get; }
        bool Bold { get; }
    }
}
