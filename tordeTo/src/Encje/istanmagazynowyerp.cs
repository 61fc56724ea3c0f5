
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
        // Other name the callers use for Stan.
        decimal StanMagazynowy { get; }
        decimal Ilosc { get; }
        decimal StanMinimalny { get; set; }
        decimal StanRezerwacji { get; set; }
        decimal StanMaksymalny { get; set; }
        // Other names the callers use: the warehouse id as the stock's warehouse group and as the
        // workstation's warehouse id (StanowiskoLNID), the stock as the chosen quantity.
        int GrupaMagazynowa_Id { get; }
        int StanowiskoLNID { get; }
        decimal IloscWybrana { get; }
        /// <summary>
        /// The stock a demand is worked out from (Stan), and the part of it already taken up by
        /// reservations (StanRezerwacji); their difference is what is free to issue.
        /// </summary>
        decimal ZapotrzebowanieWylicz { get; }
        decimal ZapotrzebowanieWylicz_salda { get; }
    }
}
