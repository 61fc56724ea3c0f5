/*
 * Declares query callbacks that take SQL parameters, report success and pass back a DataTable or T
 * result.
 */
using System.Data.SqlClient;
using System.Data;

namespace adKontrolki.Html
{
    public delegate bool ResultDelegate(string query, SqlParameter[] parameters, out DataTable result);
    public delegate bool ResultDelegate<T>(string query, SqlParameter[] parameters, out T result);
}
