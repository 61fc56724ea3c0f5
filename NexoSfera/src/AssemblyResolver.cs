/*
 * Lets code reach business objects and SQL data through a connection handle (Uchwyt) built from
 * one connection string, and helps the current AppDomain find assemblies. Initialize must run
 * first: it parses the connection string, creates the SqlConnection and subscribes to
 * AssemblyResolve, and CleanUp, called from Dispose or the finalizer, undoes all of it. The handle
 * is created in Initialize or, failing that, on first need in ZalogujOperatora, PobierzContext or
 * PodajObiektTypu. Uruchom builds an InternalSferaContext that points back to this instance and
 * passes it to a SferaRunner delegate. That context calls back into PodajObiektTypu and Result, so
 * every context shares this instance's handle and connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using InsERT.Mox.Core;
using InsERT.Mox.DataAccess;
using InsERT.Mox.DatabaseAccess;
using InsERT.Mox.Product;
using InsERT.Mox.Security;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.Validation;

namespace NexoSfera
{
    class AssemblyResolver : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Captured once in the constructor. It is the domain whose AssemblyResolve event is hooked
        /// and whose BaseDirectory is searched first.
        /// </summary>
        private readonly AppDomain domain;
        /// <summary>
        /// Tried in this order in each extra directory. The base directory lookup only tries
        /// ".dll".
        /// </summary>
        private readonly string[] extensions = new[] { ".dll", ".exe" };
        /// <summary>
        /// Parsed copy of the connection string. GetDanePolaczenia and SprawdzHaslo read the
        /// server, catalog and credentials from it, so both need Initialize to have run.
        /// </summary>
        private SqlConnectionStringBuilder builder;
        /// <summary>
        /// Used only by Result, which opens it on demand. Result and CleanUp also lock on this same
        /// object.
        /// </summary>
        private SqlConnection connection;
        /// <summary>
        /// Extra search directories passed to Initialize. When none are given, the params array is
        /// empty, not null.
        /// </summary>
        private string[] directories;
        /// <summary>
        /// Guards both Initialize and CleanUp, so repeated calls do nothing. A second Initialize
        /// with another connection string is ignored until CleanUp has run.
        /// </summary>
        private bool isInitialized = false;
        /// <summary>
        /// Created lazily and then reused. It is recreated only after CleanUp has set it back to
        /// null.
        /// </summary>
        private Uchwyt uchwyt = null;
        /// <summary>
        /// Read only when a handle is created. Changing it after the handle exists has no effect
        /// until CleanUp and a new creation.
        /// </summary>
        public bool UruchamiajGestora = false;
        /// <summary>
        /// First operator who logged in successfully. It decides which guid later logins and
        /// contexts may use.
        /// </summary>
        private Guid? operatorId = null;

        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        public AssemblyResolver() {
            domain = AppDomain.CurrentDomain;
        }

        /// <summary>
        /// Destruktor klasy.
        /// </summary>
        ~AssemblyResolver() {
            // Covers the case where Dispose was never called. Because CleanUp clears
            // isInitialized, running it a second time does nothing.
            CleanUp();
        }

        /// <summary>
        /// Implementacja interfejsu <see cref="IDisposable"/>.
        /// </summary>
        public void Dispose() {
            CleanUp();
        }


        /// <summary>
        /// Sprząta wszystkie połączenia utworzone w tej domenie.
        /// </summary>
        private void CleanUp() {
            // After teardown isInitialized is false again, so the same instance can be set up once
            // more with Initialize.
            if (isInitialized) {
                domain.AssemblyResolve -= OnAssembylResolve;

                if (connection != null) {
                    // Takes the same lock as Result, so the connection is not closed while a query
                    // is running.
                    lock (connection) {
                        if (connection.State != ConnectionState.Closed)
                            connection.Close();
                        connection.Dispose();
                        connection = null;
                    }
                }

                directories = null;
                builder = null;
                if (operatorId.HasValue)
                {
                    operatorId = null;
                }

                if (uchwyt != null) {
                    try {
                        // Exceptions from disposing the handle are swallowed, so the reset of
                        // isInitialized below still happens.
                        uchwyt.Dispose();
                    } catch {
                    }
                    uchwyt = null;
                }

                isInitialized = false;
            }
        }

        /// <summary>
        /// Inicjalizuje instancje klasy.
        /// </summary>
        /// <param name="newConnectionString">Connection string do bazy danych.</param>
        /// <param name="newUruchom">Czy należy uruchomić uchwyt?</param>
        /// <param name="newUI">Czy uchwyt ma mieć dostęp do UI?</param>
        /// <param name="newDirectories">Dodatkowe katalogi, w którym będą poszukiwane assemblies.</param>
        public void Initialize(string newConnectionString, bool newUruchom, bool newUI, params string[] newDirectories) {
            if (!isInitialized) {
                // A malformed connection string throws here before any field is set, so the
                // instance stays uninitialized.
                builder = new SqlConnectionStringBuilder(newConnectionString);
                connection = new SqlConnection(newConnectionString);
                directories = newDirectories;

                // Subscribed before the handle is created, so assemblies loaded while the handle
                // is being built can already be found through OnAssembylResolve.
                domain.AssemblyResolve += OnAssembylResolve;

                // newUI matters only here. A handle created later gets its UI flag from
                // ZalogujOperatora's argument, or false everywhere else.
                if (newUruchom)
                    uchwyt = GetUchwyt(newUI, UruchamiajGestora ? ProductId.Gestor : ProductId.Subiekt);
                else uchwyt = null;

                isInitialized = true;
            }
        }


        /// <summary>
        /// Ustawia operatora do podanego uchywtu.
        /// </summary>
        /// <param name="guid">Identyfikator operatora.</param>
        /// <param name="haslo">Hasło operatora.</param>
        /// <param name="UI">Interfejs</param>
        public bool ZalogujOperatora(Guid guid, string haslo, bool UI)
        {
            if (uchwyt == null)
                uchwyt = GetUchwyt(UI, UruchamiajGestora ? ProductId.Gestor : ProductId.Subiekt);

            // Only one operator is kept per instance. Once someone has logged in, another guid
            // gets false without any new login attempt, and the same guid has its password
            // checked again.
            if (!this.operatorId.HasValue)
            {
                // A failed first login leaves operatorId empty, so any guid may try again.
                if (uchwyt.ZalogujOperatora(guid, haslo))
                {
                    this.operatorId = guid;
                    return true;
                }
                return false;
            }

            if (this.operatorId.Value.Equals(guid))
                return uchwyt.ZalogujOperatora(guid, haslo);
            return false;
        }

        /// <summary>
        /// Zwraca kontekst do operacji na obiektach biznesowych.
        /// </summary>
        /// <param name="guid">Identyfikator operatora.</param>
        /// <param name="haslo">Hasło operatora.</param>
        /// <returns> <see cref="ISferaContext"/> </returns>
        ISferaContext PobierzContext(SferaVariables variables, Guid? guid = null, string haslo = null)
        {
            // Goes ahead only if an operator is already stored, or if both a guid and a non-empty
            // password are given. Otherwise it throws the "Brak danych" exception.
            if(this.operatorId.HasValue || (guid.HasValue && !string.IsNullOrEmpty(haslo)))
            {
                if (uchwyt == null)
                    uchwyt = GetUchwyt(false, UruchamiajGestora ? ProductId.Gestor : ProductId.Subiekt);

                // When an operator is already stored and no guid is passed, that operator is used.
                // A passed guid must match the stored operator, and its password is checked.
                if ((!guid.HasValue && this.operatorId.HasValue) || (guid.HasValue && (!this.operatorId.HasValue || this.operatorId.Value.Equals(guid.Value)) && uchwyt.ZalogujOperatora(guid.Value, haslo)))
                {
                    // The first successful login made through this path is stored, just as in
                    // ZalogujOperatora.
                    if (!this.operatorId.HasValue && guid.HasValue)
                        this.operatorId = guid;

                    if (variables != null && variables.HasVariables) {

                        // The generic context type is closed over the runtime type of the
                        // variables. Activator then picks its constructor taking
                        // (AssemblyResolver, Guid, SferaVariables).
                        var type = typeof(InternalSferaContext<>).MakeGenericType(variables.DynamicType);
                        return (ISferaContext)Activator.CreateInstance(type, this, this.operatorId.Value, variables);
                    }

                    return new InternalSferaContext(this, this.operatorId.Value);    
                }
                throw new Exception("Błędny użytkownik lub hasło");
            }
            throw new Exception("Brak danych do logowania użytkownika");
        }

        /// <summary>
        /// Zwraca kontekst do operacji na obiektach biznesowych.
        /// </summary>
        /// <param name="guid">Identyfikator operatora.</param>
        /// <param name="haslo">Hasło operatora.</param>
        /// <returns> <see cref="ISferaContext"/> </returns>
        ISferaContext PobierzContextBezLogowania(SferaVariables variables, Guid? guid = null, string haslo = null)
        {
            // The guid and haslo parameters are never read. No handle is created and no login
            // happens here.
            if (variables != null && variables.HasVariables) {

                var type = typeof(InternalSferaContext<>).MakeGenericType(variables.DynamicType);
                return (ISferaContext)Activator.CreateInstance(type, this, Guid.Empty, variables);
            }

            // The operator who has logged in is used; before any login the context gets Guid.Empty,
            // as in the generic branch.
            return new InternalSferaContext(this, this.operatorId ?? Guid.Empty);
        }

        /// <summary>
        /// Checks a plaintext password against a stored hash for one operator over its own
        /// connection factory. It uses Windows authentication when the connection string asks for
        /// it, and SQL credentials otherwise. The handle and operatorId are not touched.
        /// </summary>
        public bool SprawdzHaslo(Guid guid, byte[] hashed, string haslo)
        {
            ISqlLoginInfo loginInfo;
            if (builder.IntegratedSecurity)
                loginInfo = new SqlLoginInfo(builder.DataSource, builder.InitialCatalog);
            else loginInfo = new SqlLoginInfo(builder.DataSource, builder.InitialCatalog, builder.UserID, builder.Password);

            IDbConnectionFactory factory = new SqlConnectionFactory(loginInfo, domain.FriendlyName);
            
            var encrypt = new PlaintextUserPassword(haslo);

            return encrypt.IsEqual(factory, guid, hashed);
        }

        private DanePolaczenia GetDanePolaczenia()
        {
            return DanePolaczenia.Jawne(builder.DataSource, builder.InitialCatalog, builder.IntegratedSecurity, builder.UserID, builder.Password, false);
        }

        /// <summary>
        /// The manager gets its UI flag before connecting. The Subiekt id is always passed. Any
        /// other product id is passed as an extra argument after it.
        /// </summary>
        private Uchwyt GetUchwyt(bool czyUI = false, ProductId prod2 = ProductId.Subiekt)
        {
            MenedzerPolaczen manager = new MenedzerPolaczen();
            manager.DostepDoUI = czyUI;
            if (prod2 == ProductId.Subiekt)
                return manager.Polacz(GetDanePolaczenia(), ProductId.Subiekt);
            return manager.Polacz(GetDanePolaczenia(), ProductId.Subiekt, prod2);
        }

        public TResult Uruchom<TResult>(Guid? guid, string haslo, SferaRunner action, SferaVariables variables)
            where TResult : Result {
            // PobierzContext may throw before the delegate runs. The delegate's return value is
            // cast to TResult.
            return action.Uruchom<TResult>(PobierzContext(variables, guid, haslo));
        }

        public TResult UruchomBezLogowania<TResult>(Guid? guid, string haslo, SferaRunner action, SferaVariables variables) where TResult : Result
        {
            return action.Uruchom<TResult>(PobierzContextBezLogowania(variables, guid, haslo));
        }


        /// <summary>
        /// Obsługuje zdarzenie wyszukiwania plików dll.
        /// </summary>
        /// <param name="sender">Nadawca zdarzenia.</param>
        /// <param name="args">Parametry zdarzenia.</param>
        /// <returns>Znaleziony <see cref="Assembly"/>.</returns>
        private Assembly OnAssembylResolve(object sender, ResolveEventArgs args) {
            // Only the simple name is used later, so version, culture and key token in the request
            // are ignored.
            AssemblyName nazwa = new AssemblyName(args.Name);

            if (nazwa != null) {
                string nazwaPliku = nazwa.Name + ".dll";
                string sciezka = string.Empty;

                // This one assembly is looked up in the x64 or x86 subfolder that matches the
                // process bitness.
                if (nazwa.Name == "InsERT.Moria.Security.Core") {
                    if (Environment.Is64BitProcess)
                        sciezka = Path.Combine(domain.BaseDirectory, "x64");
                    else sciezka = Path.Combine(domain.BaseDirectory, "x86");
                } else sciezka = domain.BaseDirectory;

                sciezka = Path.Combine(sciezka, nazwaPliku);
                // Example for a request for "Foo" with directories ["dir1"]:
                // BaseDirectory/Foo.dll, then dir1/Foo.dll, then dir1/Foo.exe. The first file that
                // exists is loaded.
                if (File.Exists(sciezka)) {
                    return LoadAssembly(sciezka);
                } else {
                    foreach (string katalog in directories) {
                        foreach (string rozszerzenie in extensions) {
                            sciezka = Path.Combine(katalog, nazwa.Name + rozszerzenie);
                            if (File.Exists(sciezka))
                                return LoadAssembly(sciezka);
                        }
                    }
                    // Returning null lets the runtime's load fail as it would without this
                    // handler.
                    return null;
                }
            }

            return null;
        }

        private Assembly LoadAssembly(string path) {
            return Assembly.LoadFrom(path);
        }


        /// <summary>
        /// Creates the handle without UI access if none exists yet. InternalSferaContext reaches
        /// business objects through this method.
        /// </summary>
        public Typ PodajObiektTypu<Typ>() {
            if (uchwyt == null)
                uchwyt = GetUchwyt(false, UruchamiajGestora ? ProductId.Gestor : ProductId.Subiekt);

            return uchwyt.PodajObiektTypu<Typ>();
        }

        /// <summary>
        /// Returns an empty table when there is no connection, that is before Initialize or after
        /// CleanUp. The lock runs one query at a time per instance.
        /// </summary>
        public DataTable Result(string query, params SqlParameter[] parameters)
        {
            DataTable result = new DataTable();
            if (connection != null)
            {
                lock (connection)
                {
                    SqlCommand command = connection.CreateCommand();
                    command.CommandText = query;
                    if (parameters != null)
                        command.Parameters.AddRange(parameters);

                    bool close = false;
                    try
                    {
                        // The connection is opened only when it is not already open, and only a
                        // connection opened here is closed in finally. A connection that was
                        // already open stays open.
                        if (connection.State != ConnectionState.Open)
                        {
                            connection.Open();
                            close = true;
                        }
                        // Load reads every row of the reader into the table before the connection
                        // can be closed.
                        result.Load(command.ExecuteReader());
                    }
                    catch (Exception ServerConnectionException) 
                    {
                        throw ServerConnectionException;
                    }
                    finally
                    {
                        if (close) connection.Close();
                    }
                }
            }
            return result;
        }
    }
}
