// adBaza.ListaParametrow: the parameters of a query where callers give either an array of
// SqlParameters, a single SqlParameter, or null for none (Zapytanie's and MSSQL.Zapytanie's forms).
using System.Data.SqlClient;

namespace adBaza
{
    public class ListaParametrow
    {
        public SqlParameter[] Parametry { get; private set; }

        public static implicit operator ListaParametrow(SqlParameter[] p) { return new ListaParametrow { Parametry = p ?? new SqlParameter[0] }; }
        public static implicit operator ListaParametrow(SqlParameter p) { return new ListaParametrow { Parametry = p == null ? new SqlParameter[0] : new[] { p } }; }
    }
}
