/*
 * Declares two enums, RodzajMontazu and PochodzenieMontazu, each member given an explicit integer
 * value.
 */
namespace MontazystaZalneTec.Baza.Encje
{
    using System.Data.SqlClient;

    using adBaza;
    using tordeTo;

    using adWspolne;

    #region PROPERTIES

    #region WYSWIETLENIE
    /// <summary>
    /// Explicit values 0 to 7 keep each integer tied to the same member even if declarations are
    /// reordered.
    /// </summary>
    public enum RodzajMontazu
    {
        Proporcjonalny = 0,
        ProporcjonalnyWgWzorca = 1,
        ProporcjonalnySzczegolowy = 2,
        ProporcjonalnyCalosciowy = 3,
        ProporcjonalnyCalosciowyPaletami = 4,
        ProporcjonalnyCalosciowyPaletamiAdv = 5,
        Komplet = 6,
        Standardowy = 7
    }

    /// <summary>
    /// An integer outside 0 to 5 still casts to this type without error but matches no named
    /// member.
    /// </summary>
    public enum PochodzenieMontazu
    {
        Navireo = 0,
        Produkcja = 1,
        ProdukcjaMontazReczny = 2,
        KompletacjaPLUS = 3,
        MagazynierGT = 4,
        Kaskadowy = 5,
    }
    #endregion

    #endregion
}
