// adBaza.Odpowiedz: the maker's transaction answer. MSSQL.Transakcja puts into id the
// identity of the row inserted by a query that asks for it (Zapytanie.ReturnIdentity).
namespace adBaza
{
    public class Odpowiedz
    {
        public int id;
    }
}
