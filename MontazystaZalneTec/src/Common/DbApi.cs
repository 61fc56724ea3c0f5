/*
 * Keeps one shared SQL Server connection and runs text queries and stored procedures on it,
 * returning a DataTable or a single converted value. One of the Polacz methods has to run first.
 * Each one turns its input (a connection string, a builder or the host's Baza object) into a
 * SqlConnectionStringBuilder and assigns Connection, which also records the catalog name in
 * Database. Query methods open the connection only when it is not already open and close only what
 * they opened. Errors are shown in a message box and written to debug output instead of being
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
using InsERT;
using MontazystaZalneTec.Common;

namespace MontazystaZalneTec.Common
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public sealed class DbApi
    {
        //singleton
        static DbApi instance = null;

        SqlConnection connection;
        string database = String.Empty;
        string podmiotNazwa;

        public static DbApi Get()
        {
            if (instance == null) return null;
            else return instance;
        }

        public DbApi() { instance = this; }

        public string Database
        {
            get { return database; }
        }

        public SqlConnection Connection 
        {
            get
            {
                return connection;
            }
            set
            {
                // Database follows the assigned string's InitialCatalog, e.g. "Data
                // Source=srv;Initial Catalog=Firma" gives "Firma". Assigning null clears the
                // connection but keeps the old Database value.
                if (value != null) database = new SqlConnectionStringBuilder(value.ConnectionString).InitialCatalog;                
                connection = value;
            }
        }

        public string PodmiotNazwa 
        {
            get
            {
                return podmiotNazwa;
            }
            set
            {
                podmiotNazwa = value;
            }
        }

        /// <summary>
        /// Loads the first result set of a text query into a new DataTable. Failures go to Error
        /// and are never thrown, so on failure the caller usually gets a table with no rows.
        /// </summary>
        public DataTable Result(string query, SqlParameter[] parameters = null)
        {
            DataTable dataTable = new DataTable();
            SqlCommand sqlCommand = connection.CreateCommand();
            sqlCommand.CommandText = query;
            sqlCommand.CommandType = CommandType.Text;
            if (parameters != null) sqlCommand.Parameters.AddRange(parameters);

            // True means this call opened the connection itself and closes it in finally; a
            // connection that was already open is left open.
            bool wasOpen = false;

            try
            {
                if (sqlCommand.Connection.State != System.Data.ConnectionState.Open)
                {
                    wasOpen = true;
                    sqlCommand.Connection.Open();
                }

                SqlDataReader dataReader = sqlCommand.ExecuteReader();
                dataTable.Load(dataReader);
            }
            catch (Exception ex)
            {
                Error(ex.Message);
            }
            finally
            {
                if (wasOpen) sqlCommand.Connection.Close();
            }

            return dataTable;
        }

        public DataTable Result(string query) 
        {
            return Result(query, null);
        }

        public TResult Result<TResult>(string query)
        {
            // Converts the first cell of the first row with Convert.ChangeType. No rows, DBNull or
            // a failed conversion all give default(TResult), such as 0 for int.
            try { return (TResult)Convert.ChangeType(Result(query).Rows[0][0], typeof(TResult)); }
            catch { return default(TResult); }
        }

        public TResult Result<TResult>(string query, SqlParameter[] parameters = null)
        {
            // This is the parameterized form of the scalar read; DbObject reads @@ROWCOUNT and
            // SCOPE_IDENTITY() through it.
            try { return (TResult)Convert.ChangeType(Result(query,parameters).Rows[0][0], typeof(TResult)); }
            catch { return default(TResult); }
        }

        /// <summary>
        /// Opening, closing and error handling work as in the text version, but the command text is
        /// a procedure name.
        /// </summary>
        public DataTable ResultSP(string storedProcedures, SqlParameter[] parameters = null)
        {
            DataTable dataTable = new DataTable();
            SqlCommand sqlCommand = connection.CreateCommand();
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.CommandText = storedProcedures;
            if (parameters != null) sqlCommand.Parameters.AddRange(parameters);

            bool wasOpen = false;

            try
            {
                if (sqlCommand.Connection.State != System.Data.ConnectionState.Open)
                {
                    wasOpen = true;
                    sqlCommand.Connection.Open();
                }

                SqlDataReader dataReader = sqlCommand.ExecuteReader();
                dataTable.Load(dataReader);
            }
            catch (Exception ex)
            {
                Error(ex.Message);
            }
            finally
            {
                if (wasOpen) sqlCommand.Connection.Close();
            }

            return dataTable;
        }

        public bool MaTabele(string table)
        {
            try 
            { 
                // COUNT over sys.tables by name, in any schema, becomes a bit, giving true when
                // such a table exists. If the query fails, Result has already shown the error and
                // Rows[0] throws, so a second message follows and false is returned.
                return Convert.ToBoolean(Result(@"SELECT CONVERT(BIT, CASE WHEN COUNT(1) > 0 THEN 1 ELSE 0 END) AS has FROM sys.tables WHERE name = @name", new SqlParameter[] { new SqlParameter("@name", table) }).Rows[0][0]); 
            }
            catch (Exception ex)
            {
                Error(ex.Message);
                return false;
            }
        }

        public void PolaczWgConnectionStringBuilder(SqlConnectionStringBuilder builder, string nazwaAplikacji = @"MontazystaGT")
        {
            // The caller's builder is modified in place: a 30-second timeout and the application
            // name are written into it.
            builder.ConnectTimeout = 30;
            builder.ApplicationName = nazwaAplikacji;
            
            Debug.WriteLine(string.Format(@"Połączono z bazą danych {0}.",builder.InitialCatalog));

            // Assigning through the property keeps Database in step with the new catalog. The
            // connection is only created here; the first query opens it.
            Connection = new SqlConnection(builder.ToString());            
        }

        public void PolaczWgConnectionString(string connectionString, string nazwaAplikacji = @"MontazystaGT") 
        {
            // Null or empty input throws here; a malformed string throws from the builder
            // constructor.
            if (!String.IsNullOrEmpty(connectionString))
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
                PolaczWgConnectionStringBuilder(builder, nazwaAplikacji);
            }
            else throw new System.Exception(@"Brak ConnectionString'a");            
        }

        public void PolaczWgBaza(InsERT.Baza baza, string nazwaAplikacji = @"MontazystaGT")
        {
         
            if (baza != null && baza.Polaczenie != null)
            {
                // The OLE DB string is read through the general builder, which Mono also has (System.Data.OleDb it has not).
                System.Data.Common.DbConnectionStringBuilder builder = new System.Data.Common.DbConnectionStringBuilder { ConnectionString = baza.Polaczenie.ConnectionString };
                SqlConnectionStringBuilder nbuilder = new SqlConnectionStringBuilder();
                
                object value = String.Empty;
                
                // Only Data Source, Initial Catalog and the credentials are copied.
                // DbConnectionStringBuilder matches these keys without regard to case.
                if (builder.TryGetValue(@"Data Source", out value)) 
                {
                    if(value != null && !String.IsNullOrEmpty(value.ToString())) nbuilder.DataSource = value.ToString();
                }

                value = String.Empty;

                if (builder.TryGetValue(@"Initial Catalog", out value))
                {
                    if (value != null && !String.IsNullOrEmpty(value.ToString())) nbuilder.InitialCatalog = value.ToString();
                }

                value = String.Empty;

                // A non-empty User ID selects a SQL login and copies Password, even an empty one.
                // An empty User ID needs Extended Properties such as "Trusted_Connection=Yes" to
                // turn on integrated security; otherwise it throws. When there is no User ID key
                // at all, no credentials are set.
                if (builder.TryGetValue(@"User ID", out value))
                {                    
                    if (value != null && !String.IsNullOrEmpty(value.ToString()))                    
                    {
                        nbuilder.UserID = value.ToString();

                        value = String.Empty;
                        if (builder.TryGetValue(@"Password", out value))
                        {
                            if (value != null) nbuilder.Password = value.ToString();
                        }
                    }
                    else
                    {
                        value = String.Empty;
                        if (builder.TryGetValue(@"Extended Properties", out value))
                        {
                            if (value != null && !String.IsNullOrEmpty(value.ToString()))
                            {
                                // EndsWith is case-sensitive here, so "Trusted_Connection=Yes"
                                // passes and "Trusted_Connection=yes" throws.
                                if (value.ToString().StartsWith(@"Trusted_Connection") && value.ToString().EndsWith(@"Yes"))                                
                                    nbuilder.IntegratedSecurity = true;                                
                                else
                                    throw new System.Exception(@"Brak informacji o zaufanym polączeniu");                                
                            }
                            else
                                throw new System.Exception(@"Brak informacji o zaufanym polączeniu");                            
                        }
                    }
                }
                
                PolaczWgConnectionStringBuilder(nbuilder, nazwaAplikacji);                
            }
            else
                throw new System.Exception(@"Nie znaleziono bazy");                        
        }

        /// <summary>
        /// Blocks on a message box whose caption is PodmiotNazwa (null until assigned), then writes
        /// the text to debug output with the current time as category.
        /// </summary>
        public void Error(string error)
        {
            MessageBox.Show(error, PodmiotNazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            Debug.WriteLine(error, DateTime.Now.ToString());
        }


    }
}
