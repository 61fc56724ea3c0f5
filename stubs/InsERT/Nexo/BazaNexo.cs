// Stand-in for the nexo host's API (InsERT.Moria / InsERT.Mox), not the host itself: the data
// access under it. Every read and write goes to the nexo database (schema ModelDanychContainer)
// through System.Data.SqlClient, in the tables and columns the project's own SQL reads.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace InsERT.Moria.Sfera
{
    /// <summary>Połączenie z bazą nexo, wspólne dla obiektów jednego uchwytu.</summary>
    internal sealed class BazaNexo
    {
        internal const string Schemat = "[ModelDanychContainer]";
        private readonly Dictionary<string, string[]> kolumny = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        public string ConnectionString { get; }

        public BazaNexo(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public SqlConnection Otworz()
        {
            var c = new SqlConnection(ConnectionString);
            c.Open();
            return c;
        }

        /// <summary>Wszystkie wiersze tabeli schematu nexo (SELECT *), lub z warunkiem.</summary>
        public DataTable Tabela(string tabela, string warunek = null, params SqlParameter[] parametry)
        {
            return Zapytanie("SELECT * FROM " + Schemat + ".[" + tabela + "]" + (warunek == null ? "" : " WHERE " + warunek), parametry);
        }

        public DataTable Zapytanie(string sql, params SqlParameter[] parametry)
        {
            using (var c = Otworz())
            using (var cmd = new SqlCommand(sql, c))
            {
                if (parametry != null) cmd.Parameters.AddRange(parametry);
                var dt = new DataTable();
                using (var r = cmd.ExecuteReader()) dt.Load(r);
                cmd.Parameters.Clear();
                return dt;
            }
        }

        /// <summary>Kolumny tabeli (z pustego SELECT), żeby zapis dotyczył tylko kolumn, które baza ma.</summary>
        public string[] Kolumny(SqlConnection c, SqlTransaction t, string tabela)
        {
            string[] k;
            if (kolumny.TryGetValue(tabela, out k)) return k;
            using (var cmd = new SqlCommand("SELECT * FROM " + Schemat + ".[" + tabela + "] WHERE 1 = 0", c, t))
            using (var r = cmd.ExecuteReader())
            {
                k = Enumerable.Range(0, r.FieldCount).Select(r.GetName).ToArray();
            }
            kolumny[tabela] = k;
            return k;
        }

        /// <summary>Następny wolny identyfikator tabeli.</summary>
        public int NastepneId(SqlConnection c, SqlTransaction t, string tabela)
        {
            using (var cmd = new SqlCommand("SELECT ISNULL(MAX(Id), 0) + 1 FROM " + Schemat + ".[" + tabela + "]", c, t))
                return Convert.ToInt32(cmd.ExecuteScalar());
        }

        /// <summary>INSERT podanych wartości; kolumny, których tabela nie ma, są pomijane.</summary>
        public void Wstaw(SqlConnection c, SqlTransaction t, string tabela, IDictionary<string, object> wartosci)
        {
            var jest = new HashSet<string>(Kolumny(c, t, tabela), StringComparer.OrdinalIgnoreCase);
            var pola = wartosci.Where(w => jest.Contains(w.Key)).ToList();
            var sql = "INSERT INTO " + Schemat + ".[" + tabela + "] (" + string.Join(", ", pola.Select(p => "[" + p.Key + "]"))
                + ") VALUES (" + string.Join(", ", pola.Select((p, i) => "@p" + i)) + ")";
            using (var cmd = new SqlCommand(sql, c, t))
            {
                for (int i = 0; i < pola.Count; i++) cmd.Parameters.Add(Parametr("@p" + i, pola[i].Value));
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>UPDATE podanych wartości wiersza o danym Id; kolumny, których tabela nie ma, są pomijane.</summary>
        public void Zmien(SqlConnection c, SqlTransaction t, string tabela, object id, IDictionary<string, object> wartosci)
        {
            var jest = new HashSet<string>(Kolumny(c, t, tabela), StringComparer.OrdinalIgnoreCase);
            var pola = wartosci.Where(w => jest.Contains(w.Key)).ToList();
            if (pola.Count == 0) return;
            var sql = "UPDATE " + Schemat + ".[" + tabela + "] SET " + string.Join(", ", pola.Select((p, i) => "[" + p.Key + "] = @p" + i)) + " WHERE Id = @id";
            using (var cmd = new SqlCommand(sql, c, t))
            {
                for (int i = 0; i < pola.Count; i++) cmd.Parameters.Add(Parametr("@p" + i, pola[i].Value));
                cmd.Parameters.Add(Parametr("@id", id));
                cmd.ExecuteNonQuery();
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

        public static SqlParameter Parametr(string nazwa, object wartosc)
        {
            return new SqlParameter(nazwa, wartosc ?? DBNull.Value);
        }

        /// <summary>Zapis w jednej transakcji.</summary>
        public void Transakcja(Action<SqlConnection, SqlTransaction> akcja)
        {
            using (var c = Otworz())
            using (var t = c.BeginTransaction())
            {
                akcja(c, t);
                t.Commit();
            }
        }
    }

    internal static class Wiersz
    {
        public static bool Ma(this DataRow r, string kolumna) => r.Table.Columns.Contains(kolumna) && !(r[kolumna] is DBNull);
        public static int Int(this DataRow r, string kolumna) => r.Ma(kolumna) ? Convert.ToInt32(r[kolumna]) : 0;
        public static int? IntN(this DataRow r, string kolumna) => r.Ma(kolumna) ? Convert.ToInt32(r[kolumna]) : (int?)null;
        public static decimal Dec(this DataRow r, string kolumna) => r.Ma(kolumna) ? Convert.ToDecimal(r[kolumna]) : 0m;
        public static string Str(this DataRow r, string kolumna) => r.Ma(kolumna) ? Convert.ToString(r[kolumna]) : null;
        public static bool Bool(this DataRow r, string kolumna) => r.Ma(kolumna) && Convert.ToBoolean(r[kolumna]);
        public static DateTime Data(this DataRow r, string kolumna) => r.Ma(kolumna) ? Convert.ToDateTime(r[kolumna]) : DateTime.MinValue;
    }
}
