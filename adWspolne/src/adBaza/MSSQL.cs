// adBaza.MSSQL: the maker's SQL Server access object. It
// talks to the server through System.Data.SqlClient with the connection string it is given (from the
// program's settings): queries come back as DataTables (null when the server can't be reached; a query
// the server rejects throws its SqlException), transactions run all their commands or none.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Diagnostics;
using adWspolne;

namespace adBaza
{
    public class MSSQL
    {
        private readonly bool polaczenieZewnetrzne;
        private readonly bool trzymajPolaczenie;
        private readonly object blokada = new object();
        // As given: an opened SqlConnection no longer shows its password in ConnectionString.
        private readonly string connectionString;

        /// <summary>The connection these queries go through (its DataSource and Database name the server and database).</summary>
        public SqlConnection MsSQL_con { get; private set; }

        // The connection's parts as given (a password is kept even when the opened connection hides it).
        public string serwer { get; private set; }
        public string baza { get; private set; }
        /// <summary>True: Windows authentication; false: SQL Server login (user, haslo).</summary>
        public bool autentykcja { get; private set; }
        public string user { get; private set; }
        public string haslo { get; private set; }

        private void ZapamietajDane(string connectionString)
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(connectionString);
            serwer = b.DataSource;
            baza = b.InitialCatalog;
            autentykcja = b.IntegratedSecurity;
            user = b.UserID;
            haslo = b.Password;
        }

        /// <summary>Connects with a connection string; limitCzasu is the connect timeout in seconds.</summary>
        public MSSQL(string connectionString, int limitCzasu = 0)
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(connectionString);
            if (limitCzasu > 0) b.ConnectTimeout = limitCzasu;
            this.connectionString = b.ConnectionString;
            MsSQL_con = new SqlConnection(this.connectionString);
            ZapamietajDane(this.connectionString);
        }

        /// <summary>Works on a connection owned by the caller; it is left open when it was open or when trzymajPolaczenie is set.</summary>
        public MSSQL(SqlConnection polaczenie, bool trzymajPolaczenie)
        {
            MsSQL_con = polaczenie;
            polaczenieZewnetrzne = true;
            connectionString = polaczenie.ConnectionString;
            ZapamietajDane(connectionString);
            this.trzymajPolaczenie = trzymajPolaczenie;
        }

        /// <summary>Connects to a server and database; windowsAuth uses the Windows account instead of user and password.</summary>
        public MSSQL(bool trzymajPolaczenie, string serwer, string baza, bool windowsAuth, string uzytkownik, string haslo, string aplikacja)
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder
            {
                DataSource = serwer ?? "",
                InitialCatalog = baza ?? "",
                IntegratedSecurity = windowsAuth,
            };
            if (!windowsAuth)
            {
                b.UserID = uzytkownik ?? "";
                b.Password = haslo ?? "";
            }
            if (!string.IsNullOrEmpty(aplikacja)) b.ApplicationName = aplikacja;
            connectionString = b.ConnectionString;
            MsSQL_con = new SqlConnection(connectionString);
            ZapamietajDane(connectionString);
            this.trzymajPolaczenie = trzymajPolaczenie;
        }

        #region Polaczenie
        // A connection of its own is opened for each call (the pool keeps them), so that the
        // program's threads do not share one; a caller's or a held connection is used as it is,
        // one call at a time.
        private bool PolaczenieWspolne { get { return polaczenieZewnetrzne || trzymajPolaczenie; } }
        private object Blokada { get { return PolaczenieWspolne ? blokada : new object(); } }

        private SqlConnection Otworz(out bool zamknij)
        {
            if (PolaczenieWspolne)
            {
                zamknij = false;
                if (MsSQL_con.State != ConnectionState.Open)
                {
                    MsSQL_con.Open();
                    zamknij = polaczenieZewnetrzne && !trzymajPolaczenie;
                }
                return MsSQL_con;
            }
            SqlConnection con = new SqlConnection(connectionString);
            con.Open();
            zamknij = true;
            return con;
        }

        private void Zamknij(SqlConnection con, bool zamknij)
        {
            if (zamknij)
            {
                if (con == MsSQL_con) con.Close();
                else con.Dispose();
            }
        }

        private static void DodajParametry(SqlCommand cmd, IEnumerable<SqlParameter> parametry)
        {
            if (parametry == null) return;
            foreach (SqlParameter p in parametry)
            {
                if (p == null) continue;
                if (p.Value == null) p.Value = DBNull.Value;
                cmd.Parameters.Add(p);
            }
        }

        public bool TestPolaczenia()
        {
            try
            {
                lock (Blokada)
                {
                    SqlConnection con = Otworz(out bool zamknij);
                    try
                    {
                        using (SqlCommand cmd = new SqlCommand("SELECT 1", con))
                            return cmd.ExecuteScalar().NaInt() == 1;
                    }
                    finally { Zamknij(con, zamknij); }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("MSSQL.TestPolaczenia: " + ex.Message);
                return false;
            }
        }

        /// <summary>Tests the connection object itself, opening it when it is closed.</summary>
        public bool TestPolaczeniaConnection()
        {
            try
            {
                lock (Blokada)
                {
                    bool bylaOtwarta = MsSQL_con.State == ConnectionState.Open;
                    if (!bylaOtwarta) MsSQL_con.Open();
                    try
                    {
                        using (SqlCommand cmd = new SqlCommand("SELECT 1", MsSQL_con))
                            return cmd.ExecuteScalar().NaInt() == 1;
                    }
                    finally
                    {
                        if (!bylaOtwarta && !trzymajPolaczenie) MsSQL_con.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("MSSQL.TestPolaczeniaConnection: " + ex.Message);
                return false;
            }
        }

        /// <summary>This connection's string, for another database on the same server when one is named; limitCzasu is the connect timeout in seconds.</summary>
        public string PobierzConnectionStringMSSQL(string innaBaza, int limitCzasu)
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(connectionString);
            if (!string.IsNullOrEmpty(innaBaza)) b.InitialCatalog = innaBaza;
            if (limitCzasu > 0) b.ConnectTimeout = limitCzasu;
            return b.ConnectionString;
        }
        #endregion

        #region Zapytania
        /// <summary>Runs a query and returns its first result set; null when the connection can't be opened, and the
        /// server's SqlException when it rejects the query (e.g. a table that isn't there).</summary>
        public DataTable Zapytanie(string sql, params SqlParameter[] parametry)
        {
            return Wczytaj(sql, parametry, 0);
        }

        /// <summary>As above, with one SqlParameter, an array or null; timeout is the command timeout in seconds (0: the default).</summary>
        public DataTable Zapytanie(string sql, ListaParametrow parametry = null, int timeout = 0)
        {
            return Wczytaj(sql, parametry == null ? null : parametry.Parametry, timeout);
        }

        /// <summary>Parameters given in two arrays (e.g. a filter's own parameters beside the query's).</summary>
        public DataTable Zapytanie(string sql, ListaParametrow parametry, SqlParameter[] parametry2 = null, int queryTimeout = 0)
        {
            return Wczytaj(sql, Polacz(parametry == null ? null : parametry.Parametry, parametry2), queryTimeout);
        }

        public DataTable Zapytanie(string sql, SqlParameter[] parametry, SqlParameter[] parametry2, SqlParameter[] parametry3, int timeout)
        {
            return Wczytaj(sql, Polacz(parametry, parametry2, parametry3), timeout);
        }

        /// <summary>Two or three single parameters followed by the timeout.</summary>
        public DataTable Zapytanie(string sql, SqlParameter parametr1, SqlParameter parametr2, int timeOut_s)
        {
            return Wczytaj(sql, new[] { parametr1, parametr2 }, timeOut_s);
        }

        public DataTable Zapytanie(string sql, SqlParameter parametr1, SqlParameter parametr2, SqlParameter parametr3, int timeout)
        {
            return Wczytaj(sql, new[] { parametr1, parametr2, parametr3 }, timeout);
        }

        private static SqlParameter[] Polacz(params SqlParameter[][] listy)
        {
            return listy.Where(l => l != null).SelectMany(l => l).ToArray();
        }

        private DataTable Wczytaj(string sql, SqlParameter[] parametry, int limitCzasu)
        {
            lock (Blokada)
            {
                SqlConnection con;
                bool zamknij;
                try
                {
                    con = Otworz(out zamknij);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("MSSQL.Zapytanie: " + ex.Message);
                    return null;
                }
                try
                {
                    using (SqlCommand cmd = new SqlCommand(sql, con))
                    {
                        if (limitCzasu > 0) cmd.CommandTimeout = limitCzasu;
                        DodajParametry(cmd, parametry);
                        try
                        {
                            DataTable dt = new DataTable();
                            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                                da.Fill(dt);
                            return dt;
                        }
                        finally { cmd.Parameters.Clear(); }
                    }
                }
                finally { Zamknij(con, zamknij); }
            }
        }

        /// <summary>The first column of the first row; null when there is none.</summary>
        public object Result(string sql, params SqlParameter[] parametry)
        {
            return Result<object>(sql, parametry);
        }

        /// <summary>Runs the statement and gives back its result set; false when the server can't be reached.</summary>
        public bool Result(string sql, SqlParameter[] parametry, out DataTable wynik)
        {
            wynik = Wczytaj(sql, parametry, 0);
            return wynik != null;
        }

        /// <summary>The first column of every row, converted to T.</summary>
        public T[] ResultArray<T>(string sql, params SqlParameter[] parametry)
        {
            using (DataTable dt = Wczytaj(sql, parametry, 0))
            {
                if (dt == null) throw new InvalidOperationException("Błąd zapytania do bazy danych");
                return dt.Rows.Cast<DataRow>().Select(r => Konwertuj<T>(r[0])).ToArray();
            }
        }

        private static T Konwertuj<T>(object o)
        {
            if (o == null || o is DBNull) return default(T);
            if (o is T t) return t;
            Type cel = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)Convert.ChangeType(o, cel);
        }

        /// <summary>The first column of the first row, converted to T; default(T) when there is none.</summary>
        public T Result<T>(string sql, params SqlParameter[] parametry)
        {
            lock (Blokada)
            {
                SqlConnection con = Otworz(out bool zamknij);
                try
                {
                    using (SqlCommand cmd = new SqlCommand(sql, con))
                    {
                        DodajParametry(cmd, parametry);
                        try
                        {
                            return Konwertuj<T>(cmd.ExecuteScalar());
                        }
                        finally { cmd.Parameters.Clear(); }
                    }
                }
                finally { Zamknij(con, zamknij); }
            }
        }

        /// <summary>
        /// Runs the commands in one transaction at the given isolation level: all are committed, or
        /// on the first failure all are rolled back and false is returned. A command with
        /// ReturnIdentity puts the identity of the row it inserted into odpowiedz.id.
        /// </summary>
        public bool Transakcja(Zapytanie[] zapytania, IsolationLevel poziomIzolacji, string schema, Odpowiedz odpowiedz)
        {
            try
            {
                lock (Blokada)
                {
                    SqlConnection con = Otworz(out bool zamknij);
                    try
                    {
                        using (SqlTransaction tr = con.BeginTransaction(poziomIzolacji))
                        {
                            try
                            {
                                foreach (Zapytanie z in zapytania ?? new Zapytanie[0])
                                {
                                    if (z == null) continue;
                                    bool zwrocId = z.ReturnIdentity && !z.Procedura;
                                    using (SqlCommand cmd = new SqlCommand(zwrocId ? z.Sql + ";\r\nSELECT SCOPE_IDENTITY();" : z.Sql, con, tr))
                                    {
                                        if (z.Procedura) cmd.CommandType = CommandType.StoredProcedure;
                                        DodajParametry(cmd, z.Parametry);
                                        try
                                        {
                                            if (zwrocId)
                                            {
                                                object id = cmd.ExecuteScalar();
                                                if (odpowiedz != null) odpowiedz.id = id.NaInt();
                                            }
                                            else
                                                cmd.ExecuteNonQuery();
                                        }
                                        finally { cmd.Parameters.Clear(); }
                                    }
                                }
                                tr.Commit();
                                return true;
                            }
                            catch (Exception ex)
                            {
                                Trace.WriteLine("MSSQL.Transakcja (" + schema + "): " + ex.Message);
                                try { tr.Rollback(); } catch { }
                                return false;
                            }
                        }
                    }
                    finally { Zamknij(con, zamknij); }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("MSSQL.Transakcja (" + schema + "): " + ex.Message);
                return false;
            }
        }

        public bool Transakcja(Zapytanie zapytanie, IsolationLevel poziomIzolacji, string schema, Odpowiedz odpowiedz)
        {
            return Transakcja(new[] { zapytanie }, poziomIzolacji, schema, odpowiedz);
        }

        /// <summary>Tells whether the table (optionally "schema.table") has the column; false when the check itself fails.</summary>
        public bool KolumnaIstnieje(out bool istnieje, string tabela, string kolumna)
        {
            istnieje = false;
            Baza.RozdzielNazwe(tabela, out string schemat, out string nazwa);
            using (DataTable dt = Zapytanie(
                @"SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = @schemat AND TABLE_NAME = @tabela AND COLUMN_NAME = @kolumna",
                new[] { new SqlParameter("@schemat", schemat), new SqlParameter("@tabela", nazwa), new SqlParameter("@kolumna", kolumna) }))
            {
                if (dt == null || dt.Rows.Count == 0) return false;
                istnieje = dt.Rows[0][0].NaInt() > 0;
                return true;
            }
        }
        #endregion
    }
}
