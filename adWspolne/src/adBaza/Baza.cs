// adBaza.Baza: the maker's database helpers: whether a
// table exists, and the SQL Servers that answer on the local network.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Diagnostics;
using adWspolne;

namespace adBaza
{
    public static class Baza
    {
        /// <summary>Tells whether the table (optionally "schema.table") exists; false with err when the check itself fails.</summary>
        public static bool CzyTabelaIstnieje(out bool istnieje, out string err, MSSQL baza, string tabela)
        {
            // The out flag is set before any return, so callers see false whenever the method
            // returns false.
            istnieje = false;
            if (baza == null) { err = "Brak połączenia z bazą danych"; return false; }
            // "[sales].[Orders]" gives schema "sales" and table "Orders"; a bare "Orders" falls
            // back to "dbo".
            RozdzielNazwe(tabela, out string schemat, out string nazwa);
            using (DataTable dt = baza.Zapytanie(
                @"SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = @schemat AND TABLE_NAME = @tabela",
                new[] { new SqlParameter("@schemat", schemat), new SqlParameter("@tabela", nazwa) }))
            {
                // Zapytanie gives null only when the connection can't be opened; a query the
                // server rejects throws instead and is not caught here.
                if (dt == null || dt.Rows.Count == 0) { err = "Błąd sprawdzania tabeli " + tabela; return false; }
                // COUNT(*) always yields one row, so a value above zero means the table was found.
                istnieje = dt.Rows[0][0].NaInt() > 0;
                err = "";
                return true;
            }
        }

        /// <summary>The SQL Server instances that answer on the local network ("server" or "server\instance").</summary>
        public static string[] ListaSerwerow
        {
            get
            {
                List<string> serwery = new List<string>();
                try
                {
                    // An exception in the middle of the loop leaves the servers already read in
                    // the list, so the result can be partial.
                    using (DataTable dt = SqlDataSourceEnumerator.Instance.GetDataSources())
                        foreach (DataRow r in dt.Rows)
                        {
                            string serwer = r["ServerName"].NaString();
                            string instancja = r["InstanceName"].NaString();
                            // An empty instance name stands for the default instance: "SRV" with
                            // "SQLEXPRESS" gives "SRV\SQLEXPRESS", with "" just "SRV".
                            serwery.Add(instancja.Length > 0 ? serwer + "\\" + instancja : serwer);
                        }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Baza.ListaSerwerow: " + ex.Message);
                }
                return serwery.ToArray();
            }
        }

        internal static void RozdzielNazwe(string pelna, out string schemat, out string nazwa)
        {
            string n = (pelna ?? "").Replace("[", "").Replace("]", "").Trim();
            // The last dot splits the name: "a.b.c" gives schema "a.b" and table "c". A leading
            // dot (k = 0) counts as no schema, so ".Orders" gives "dbo" and "Orders".
            int k = n.LastIndexOf('.');
            schemat = k > 0 ? n.Substring(0, k) : "dbo";
            nazwa = k >= 0 ? n.Substring(k + 1) : n;
        }
    }
}
