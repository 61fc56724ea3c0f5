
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

        // Other name the callers use for Magazyn_Id: the workstation's warehouse id.
        int StanowiskoLNID { get; }
        /// <summary>
        /// The stock a demand is worked out from (Stan), and the part of it already taken up; stock
        /// per delivery code carries no reservations, so that part is 0.
        /// </summary>
        decimal ZapotrzebowanieWylicz { get; }
        decimal ZapotrzebowanieWylicz_salda { get; }
    }
}
