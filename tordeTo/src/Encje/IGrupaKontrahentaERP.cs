
/*
 * Entity with only a settable Nazwa, used as IKontrahentERP.GrupaKontrahenta.
 */
namespace tordeTo.Encje
{
    public interface IGrupaKontrahentaERP: IEncja
    {
        string Nazwa { get; set; }
    }
}
