/*
 * Entity with a settable Kartoteka_Id, Nazwa and NrAnalityki; Kartoteka_Id has no object
 * counterpart.
 */
namespace tordeTo.Encje
{
    public interface IKartotekaPozycjaERP : IEncja
    {
        int Kartoteka_Id { get; set; }
        string Nazwa { get; set; }
        string NrAnalityki { get; set; }
    }
}
