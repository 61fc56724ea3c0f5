// Stand-in for the nexo host's API (InsERT.Mox): the business-object, validation, security and
// data-access contracts that the project calls, with plain implementations. Not the host itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace InsERT.Mox.Product
{
    /// <summary>Produkty rodziny nexo, które można uruchomić przez Sferę.</summary>
    public enum ProductId
    {
        Subiekt = 1,
        Gestor = 2
    }
}

namespace InsERT.Mox.ObiektyBiznesowe
{
    /// <summary>Pojedynczy obiekt biznesowy: zapis, usunięcie.</summary>
    public interface IObiektBiznesowy : IDisposable
    {
        bool Zapisz();
        bool Usun();
    }

    /// <summary>Zbiór danych jednego typu encji.</summary>
    public interface IDane<T>
    {
        IQueryable<T> Wszystkie(params string[] dolaczane);
    }

    /// <summary>Obiekty biznesowe z dostępem do danych.</summary>
    public interface IObiektyBiznesowe<T, TDane> where TDane : IDane<T>
    {
        TDane Dane { get; }
    }

    /// <summary>Obiekty biznesowe z dostępem do danych i wyszukiwaniem obiektu dla encji.</summary>
    public interface IObiektyBiznesowe<TObiekt, T, TDane> : IObiektyBiznesowe<T, TDane> where TDane : IDane<T>
    {
        TObiekt Znajdz(T encja);
    }
}

namespace InsERT.Mox.Validation
{
    public enum DataErrorSeverity
    {
        Verbose = 0,
        Informational = 1,
        Warning = 2,
        Critical = 3
    }

    /// <summary>Błąd danych encji.</summary>
    public interface IDataError
    {
        DataErrorSeverity Severity { get; }
    }

    /// <summary>Błędy encji: ogólne oraz przypisane do pól.</summary>
    public interface ITypedDataErrorInfo
    {
        IEnumerable<IDataError> Errors { get; }
        IEnumerable<IGrouping<IDataError, string>> MemberErrors { get; }
    }

    public sealed class ValidationMetadataEntry
    {
        public DataErrorSeverity Severity { get; }
        public ValidationMetadataEntry(DataErrorSeverity severity) { Severity = severity; }
    }

    /// <summary>Metadane walidacji: waga błędów danego typu.</summary>
    public interface IValidationMetadataStore
    {
        ValidationMetadataEntry GetEntryForClrType(Type type);
    }

    /// <summary>Błąd danych z opisem; jego waga jest zapisana w nim samym.</summary>
    public class DataError : IDataError
    {
        public string Opis { get; }
        public DataErrorSeverity Severity { get; }
        public DataError(string opis, DataErrorSeverity severity = DataErrorSeverity.Critical) { Opis = opis; Severity = severity; }
        public override string ToString() => Opis;
    }

    /// <summary>Magazyn metadanych dla błędów stand-inu: waga wprost z błędu, inaczej krytyczna.</summary>
    internal sealed class ValidationMetadataStore : IValidationMetadataStore
    {
        public ValidationMetadataEntry GetEntryForClrType(Type type) => new ValidationMetadataEntry(DataErrorSeverity.Critical);
    }
}

namespace InsERT.Mox.BusinessObjects
{
    /// <summary>Obiekt biznesowy widziany przez swoje dane (encję główną).</summary>
    public interface IBusinessObject
    {
        object Data { get; }
    }
}

namespace InsERT.Mox.BusinessObjects
{
    /// <summary>Domena danych: przechodzi po grafie encji obiektu.</summary>
    public interface IDataDomain
    {
        void TraverseData(object data, Func<object, bool> visitor);
    }

    public interface IGetDataDomain
    {
        IDataDomain DataDomain { get; }
    }
}

namespace InsERT.Mox.Core
{
    /// <summary>Dane logowania do serwera SQL.</summary>
    public interface ISqlLoginInfo
    {
        string Server { get; }
        string Database { get; }
        bool IntegratedSecurity { get; }
        string User { get; }
        string Password { get; }
    }

    public sealed class SqlLoginInfo : ISqlLoginInfo
    {
        public string Server { get; }
        public string Database { get; }
        public bool IntegratedSecurity { get; }
        public string User { get; }
        public string Password { get; }

        public SqlLoginInfo(string server, string database)
        {
            Server = server; Database = database; IntegratedSecurity = true;
        }

        public SqlLoginInfo(string server, string database, string user, string password)
        {
            Server = server; Database = database; User = user; Password = password;
        }
    }
}

namespace InsERT.Mox.DataAccess
{
    public interface IDbConnectionFactory
    {
        IDbConnection CreateConnection();
    }
}

namespace InsERT.Mox.DatabaseAccess
{
    using InsERT.Mox.Core;
    using InsERT.Mox.DataAccess;

    /// <summary>Fabryka połączeń SQL z danych logowania.</summary>
    public sealed class SqlConnectionFactory : IDbConnectionFactory
    {
        private readonly string connectionString;

        public SqlConnectionFactory(ISqlLoginInfo login, string applicationName)
        {
            var b = new SqlConnectionStringBuilder { DataSource = login.Server, InitialCatalog = login.Database, IntegratedSecurity = login.IntegratedSecurity };
            if (!login.IntegratedSecurity) { b.UserID = login.User ?? ""; b.Password = login.Password ?? ""; }
            if (!string.IsNullOrEmpty(applicationName)) b.ApplicationName = applicationName;
            connectionString = b.ConnectionString;
        }

        public IDbConnection CreateConnection() => new SqlConnection(connectionString);
    }
}

namespace InsERT.Mox.Security
{
    using InsERT.Mox.DataAccess;

    /// <summary>
    /// Hasło operatora w postaci jawnej. Skrót zapisany w kolumnie Uzytkownicy.Haslo to SHA-256 z tekstu
    /// (UTF-8) "identyfikator-operatora-małymi-literami" + hasło; operator bez skrótu ma hasło puste.
    /// </summary>
    public sealed class PlaintextUserPassword
    {
        private readonly string haslo;

        public PlaintextUserPassword(string haslo)
        {
            this.haslo = haslo ?? "";
        }

        /// <summary>Skrót z kolumny Haslo: binarny albo zapisany szesnastkowo; NULL to skrót pusty.</summary>
        public static byte[] Odczytaj(object haslo)
        {
            if (haslo is byte[] b) return b;
            var s = haslo as string;
            if (string.IsNullOrEmpty(s)) return new byte[0];
            return Enumerable.Range(0, s.Length / 2).Select(i => Convert.ToByte(s.Substring(i * 2, 2), 16)).ToArray();
        }

        public byte[] Skrot(Guid operatorId)
        {
            using (var sha = SHA256.Create())
                return sha.ComputeHash(Encoding.UTF8.GetBytes(operatorId.ToString("D").ToLowerInvariant() + haslo));
        }

        /// <summary>Porównuje hasło ze skrótem zapisanym dla operatora (pusty skrót: hasło puste).</summary>
        public bool IsEqual(IDbConnectionFactory factory, Guid operatorId, byte[] hashed)
        {
            if (hashed == null || hashed.Length == 0) return haslo.Length == 0;
            return Skrot(operatorId).SequenceEqual(hashed);
        }
    }
}
