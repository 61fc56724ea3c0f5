using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq.Expressions;
using InsERT.Mox.ObiektyBiznesowe;

namespace NexoSfera
{
    /// <summary>
    /// Kontekst Sfery, w którym działa kod wywołującego: usługi obiektów biznesowych, zapytania SQL
    /// na wspólnym połączeniu, błędy walidacji obiektu i tworzenie wyników.
    /// </summary>
    public interface ISferaContext
    {
        Guid OperatorId { get; }
        IEnumerable<IErrorInfo> GetErrors(IObiektBiznesowy ob);
        Typ PodajObiektTypu<Typ>();
        DataTable Result(string query, params SqlParameter[] parameters);
        Result CreateSuccess();
        Result CreateFailure(string errorMessage);
        Result<T> CreateSuccess<T>(T value);
        Result<T> CreateFailure<T>(string errorMessage);
        Result<T> CreateFailure<T>(T value, string errorMessage);
    }

    /// <summary>Kontekst Sfery ze zmiennymi przekazanymi przez wywołującego (obiekt typu T).</summary>
    public interface ISferaContext<T> : ISferaContext
    {
        /// <summary>Wartość zmiennej wskazanej wyrażeniem x => x.Nazwa.</summary>
        TValue Var<TValue>(Expression<Func<T, TValue>> match);

        /// <summary>Cały obiekt zmiennych.</summary>
        T Parametry { get; }
    }
}
