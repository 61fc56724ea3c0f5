// Stand-in for the Subiekt GT / Navireo Sfera COM API (namespace InsERT), not the host itself:
// the data access under it. Reads and writes go to the GT database (dbo tables such as
// dok__Dokument, dok_Pozycja, dok_MagRuch, tw__Towar, tw_Stan) through System.Data.SqlClient.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace InsERT
{
    internal sealed class BazaGT
    {
        private readonly Dictionary<string, HashSet<string>> kolumny = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
        public string ConnectionString { get; }

        public BazaGT(string connectionString) { ConnectionString = connectionString; }

        public static BazaGT Z(string serwer, string baza, bool windows, string uzytkownik, string haslo)
        {
            var b = new SqlConnectionStringBuilder { DataSource = serwer, InitialCatalog = baza, IntegratedSecurity = windows };
            if (!windows) { b.UserID = uzytkownik ?? ""; b.Password = haslo ?? ""; }
            return new BazaGT(b.ConnectionString);
        }

        public DataTable Zapytanie(string sql, params SqlParameter[] parametry)
        {
            using (var c = new SqlConnection(ConnectionString))
            {
                c.Open();
                return Zapytanie(c, null, sql, parametry);
            }
        }

        public DataTable Zapytanie(SqlConnection c, SqlTransaction t, string sql, params SqlParameter[] parametry)
        {
            using (var cmd = new SqlCommand(sql, c, t))
            {
                if (parametry != null) cmd.Parameters.AddRange(parametry);
                var dt = new DataTable();
                using (var r = cmd.ExecuteReader()) dt.Load(r);
                cmd.Parameters.Clear();
                return dt;
            }
        }

        public int Wykonaj(SqlConnection c, SqlTransaction t, string sql, params SqlParameter[] parametry)
        {
            using (var cmd = new SqlCommand(sql, c, t))
            {
                if (parametry != null) cmd.Parameters.AddRange(parametry);
                var n = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                return n;
            }
        }

        public object Skalar(SqlConnection c, SqlTransaction t, string sql, params SqlParameter[] parametry)
        {
            using (var cmd = new SqlCommand(sql, c, t))
            {
                if (parametry != null) cmd.Parameters.AddRange(parametry);
                var o = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                return o;
            }
        }

        private HashSet<string> Kolumny(SqlConnection c, SqlTransaction t, string tabela)
        {
            HashSet<string> k;
            if (kolumny.TryGetValue(tabela, out k)) return k;
            using (var cmd = new SqlCommand("SELECT * FROM " + tabela + " WHERE 1 = 0", c, t))
            using (var r = cmd.ExecuteReader())
                k = new HashSet<string>(Enumerable.Range(0, r.FieldCount).Select(r.GetName), StringComparer.OrdinalIgnoreCase);
            kolumny[tabela] = k;
            return k;
        }

        public int NastepneId(SqlConnection c, SqlTransaction t, string tabela, string kolumnaId)
        {
            return Convert.ToInt32(Skalar(c, t, "SELECT ISNULL(MAX(" + kolumnaId + "), 0) + 1 FROM " + tabela));
        }

        /// <summary>INSERT podanych wartości; kolumny, których tabela nie ma, są pomijane.</summary>
        public void Wstaw(SqlConnection c, SqlTransaction t, string tabela, IDictionary<string, object> wartosci)
        {
            var jest = Kolumny(c, t, tabela);
            var pola = wartosci.Where(w => jest.Contains(w.Key)).ToList();
            var sql = "INSERT INTO " + tabela + " (" + string.Join(", ", pola.Select(p => p.Key)) + ") VALUES (" + string.Join(", ", pola.Select((p, i) => "@p" + i)) + ")";
            Wykonaj(c, t, sql, pola.Select((p, i) => P("@p" + i, p.Value)).ToArray());
        }

        /// <summary>UPDATE podanych wartości wiersza; kolumny, których tabela nie ma, są pomijane.</summary>
        public void Zmien(SqlConnection c, SqlTransaction t, string tabela, string kolumnaId, object id, IDictionary<string, object> wartosci)
        {
            var jest = Kolumny(c, t, tabela);
            var pola = wartosci.Where(w => jest.Contains(w.Key)).ToList();
            if (pola.Count == 0) return;
            var sql = "UPDATE " + tabela + " SET " + string.Join(", ", pola.Select((p, i) => p.Key + " = @p" + i)) + " WHERE " + kolumnaId + " = @id";
            Wykonaj(c, t, sql, pola.Select((p, i) => P("@p" + i, p.Value)).Concat(new[] { P("@id", id) }).ToArray());
        }

        public void Transakcja(Action<SqlConnection, SqlTransaction> akcja)
        {
            using (var c = new SqlConnection(ConnectionString))
            {
                c.Open();
                using (var t = c.BeginTransaction())
                {
                    akcja(c, t);
                    t.Commit();
                }
            }
        }

        public static SqlParameter P(string nazwa, object wartosc) => new SqlParameter(nazwa, wartosc ?? DBNull.Value);
    }

    internal static class WierszGT
    {
        public static bool Ma(this DataRow r, string k) => r.Table.Columns.Contains(k) && !(r[k] is DBNull);
        public static int Int(this DataRow r, string k) => r.Ma(k) ? Convert.ToInt32(r[k]) : 0;
        public static decimal Dec(this DataRow r, string k) => r.Ma(k) ? Convert.ToDecimal(r[k]) : 0m;
        public static string Str(this DataRow r, string k) => r.Ma(k) ? Convert.ToString(r[k]) : null;
    }
}
