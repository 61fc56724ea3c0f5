/*
 * Entity with only a Nazwa, referenced by IPozycjaDokumentuERP as PrzyczynaKorekty.
 */
using System.Data.SqlClient;

namespace tordeTo.Encje
{
    public interface IPrzyczynaKorektyERP: IEncja
    {
        string Nazwa { get; set; }
    }
}
