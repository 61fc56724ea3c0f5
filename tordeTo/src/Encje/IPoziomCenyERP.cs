/*
 * Entity with only a Nazwa, referenced by IDokumentERP through PoziomCeny_Id and PoziomCeny.
 */
namespace tordeTo.Encje
{
    public interface IPoziomCenyERP : IEncja
    {
        string Nazwa { get; set; }
    }
}
