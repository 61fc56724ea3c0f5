using System.Data.SqlClient;
using adDataBaza.Utilities;
using adWspolne.Wyjatki;


namespace tordeTo.Encje
{
    /// <summary>
    /// A cash desk record.
    /// </summary>
    public interface IKasaERP: IEncja
    {
        string Symbol { get; set; }
        string Nazwa { get; set; }
        string Opis { get; set; }
    }
}
