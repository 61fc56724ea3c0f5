/*
 * Entity referenced by IDokumentERP, ISesjaERP and the stock interfaces; Glowny and POS are flags,
 * Status an enum and Adres an IAdresERP.
 */
using System.Data.SqlClient;


namespace tordeTo.Encje
{
    public interface IMagazynERP: IEncja
    {
        string Symbol { get; set; }
        string Nazwa { get; set; }
        string Opis { get; set; }
        StatusMagazynuERP Status { get; set; }
        bool Glowny { get; set; }
        bool POS { get; set; }
        IAdresERP Adres { get; set; }
    }
}
