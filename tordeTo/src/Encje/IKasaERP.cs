/*
 * Entity with the strings Symbol, Nazwa and Opis, all of them settable.
 */
using System.Data.SqlClient;


namespace tordeTo.Encje
{
    public interface IKasaERP: IEncja
    {
        string Symbol { get; set; }
        string Nazwa { get; set; }
        string Opis { get; set; }
    }
}
