/*
 * Entity with the strings Nazwa and Opis and a Domyslna flag.
 */
namespace tordeTo.Encje
{
    public interface IKategoriaDokumentuERP : IEncja
    {
        string Nazwa { get; set; }
        string Opis { get; set; }
        bool Domyslna { get; set; }
    }
}
