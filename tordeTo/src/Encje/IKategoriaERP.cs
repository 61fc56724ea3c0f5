/*
 * Entity typed by TypKategoriiERP; both IDokumentERP and IPozycjaDokumentuERP reference it as
 * Kategoria.
 */
namespace tordeTo.Encje
{
    public interface IKategoriaERP : IEncja
    {
        string Nazwa { get; set; }
        TypKategoriiERP Typ { get; set; }
        string Podtytul { get; set; }
    }
}
