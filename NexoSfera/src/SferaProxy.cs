using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace NexoSfera
{
    /// <summary>
    /// Dostęp do Sfery nexo dla programu: przygotowanie sesji na bazie z podanego połączenia, sprawdzenie
    /// hasła operatora, logowanie operatora i uruchamianie kodu wywołującego w kontekście Sfery.
    /// </summary>
    public class SferaProxy : MarshalByRefObject, IDisposable
    {
        private readonly SqlConnectionStringBuilder builder;
        private AssemblyResolver resolver;

        /// <summary>Postęp przygotowania Sfery.</summary>
        public event EventHandler<InitializeChangedEventArgs> InitializeChanged;

        /// <summary>Sfera przygotowana.</summary>
        public event EventHandler<InitializeCompletedEventArgs> InitializeCompleted;

        /// <summary>Błąd przygotowania Sfery (wyjątek jest też rzucany dalej).</summary>
        public event EventHandler<InitializeExceptionEventArgs> InitializeException;

        public SferaProxy(SqlConnectionStringBuilder builder)
        {
            this.builder = new SqlConnectionStringBuilder(builder.ConnectionString);
        }

        /// <summary>
        /// Przygotowuje Sferę: połączenie z bazą i, gdy <paramref name="uruchom"/>, uchwyt Subiekta (z Gestorem,
        /// gdy <paramref name="takzeGestor"/>). Otwarcie uchwytu jest ponawiane do <paramref name="liczbaProb"/> razy.
        /// </summary>
        public void Initialize(bool uruchom, bool UI, int liczbaProb, bool takzeGestor)
        {
            int proby = Math.Max(1, liczbaProb);
            for (int proba = 1; ; proba++)
            {
                try
                {
                    InitializeChanged?.Invoke(this, new InitializeChangedEventArgs("Przygotowanie Sfery nexo", proba - 1, proby));
                    if (resolver == null)
                        resolver = new AssemblyResolver() { UruchamiajGestora = takzeGestor };
                    resolver.Initialize(builder.ConnectionString, uruchom, UI);
                    InitializeChanged?.Invoke(this, new InitializeChangedEventArgs("Sfera nexo gotowa", proby, proby));
                    InitializeCompleted?.Invoke(this, new InitializeCompletedEventArgs());
                    return;
                }
                catch (Exception ex)
                {
                    if (resolver != null)
                    {
                        resolver.Dispose();
                        resolver = null;
                    }
                    if (proba < proby)
                        continue;
                    InitializeException?.Invoke(this, new InitializeExceptionEventArgs(ex));
                    throw;
                }
            }
        }

        /// <summary>Sprawdza hasło operatora ze skrótem zapisanym w bazie, bez logowania.</summary>
        public bool SprawdzHaslo(Guid guid, string haslo)
        {
            DataRow op = Resolver.Result("SELECT Id, Haslo FROM [ModelDanychContainer].[Uzytkownicy]").Rows.Cast<DataRow>()
                .FirstOrDefault(r => string.Equals(Convert.ToString(r["Id"]), guid.ToString(), StringComparison.OrdinalIgnoreCase));
            if (op == null)
                return false;
            byte[] hashed = InsERT.Mox.Security.PlaintextUserPassword.Odczytaj(op["Haslo"]);
            return Resolver.SprawdzHaslo(guid, hashed, haslo);
        }

        /// <summary>Loguje operatora w Sferze; na jednym proxy może być zalogowany tylko jeden operator.</summary>
        public bool ZalogujOperatora(Guid guid, string haslo, bool UI)
        {
            return Resolver.ZalogujOperatora(guid, haslo, UI);
        }

        /// <summary>
        /// Uruchamia <paramref name="akcja"/> w kontekście Sfery zalogowanego operatora. Zmienne z
        /// <paramref name="zmienne"/> są dostępne w kontekście przez cx.Var(x => x.Nazwa).
        /// </summary>
        public TResult Uruchom<T, TResult>(Func<ISferaContext<T>, TResult> akcja, Func<T> zmienne) where TResult : Result
        {
            SferaRunner runner = new SferaRunner();
            runner.Initialize(akcja);
            return Resolver.Uruchom<TResult>(null, null, runner, new SferaVariables(zmienne(), typeof(T)));
        }

        private AssemblyResolver Resolver
        {
            get
            {
                if (resolver == null)
                    throw new InvalidOperationException("Sfera nexo nie została przygotowana (Initialize).");
                return resolver;
            }
        }

        public void Dispose()
        {
            if (resolver != null)
            {
                resolver.Dispose();
                resolver = null;
            }
        }
    }
}
