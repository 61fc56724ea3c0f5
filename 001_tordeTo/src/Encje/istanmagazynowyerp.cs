
namespace tordeTo.Encje
{
    /// <summary>
    /// Stock of one product in one warehouse, with its minimum, maximum and reserved levels.
    /// </summary>
    public interface IStanMagazynowyERP : IEncja
    {
        int Towar_Id { get; }
        ITowarERP Towar { get; set; }

        int Magazyn_Id { get; }
        IMagazynERP Magazyn { get; set; }

        decimal Stan { get; set; }
        decimal StanMinimalny { get; set; }
        decimal StanRezerwacji { get; set; }
        decimal StanMaksymalny { get; set; }
    }
}
