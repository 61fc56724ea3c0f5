// adBaza.Zapytanie: the maker's single SQL command for MSSQL.Transakcja. Holds the
// statement, its parameters, whether it is a stored procedure, and whether the identity of the row
// it inserts is to be returned in Odpowiedz.id.
using System.Data.SqlClient;

namespace adBaza
{
    public class Zapytanie
    {
        public string Sql { get; set; }
        public SqlParameter[] Parametry { get; set; }
        public bool Procedura { get; set; }
        public bool ReturnIdentity { get; set; }

        public Zapytanie(string sql)
            : this(sql, new SqlParameter[0], false, false)
        {
        }

        public Zapytanie(string sql, params SqlParameter[] parametry)
            : this(sql, parametry, false, false)
        {
        }

        public Zapytanie(string sql, ListaParametrow parametry, bool procedura, bool returnIdentity)
        {
            Sql = sql;
            Parametry = parametry == null ? new SqlParameter[0] : parametry.Parametry;
            Procedura = procedura;
            ReturnIdentity = returnIdentity;
        }
    }
}
