
namespace tordeTo.Encje
{
    /// <summary>
    /// Stock of one product in one warehouse for a single delivery code.
    /// </summary>
    public interface IStanMagazynowyKoduDostawyERP : IEncja
    {
        int Towar_Id { get; }
        ITowarERP Towar { get; set; }

        int Magazyn_Id { get; }
        IMagazynERP Magazyn { get; set; }

        decimal Stan { get; set; }

        string KodDostawy { get; set; }
    }
}
