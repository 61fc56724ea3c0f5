using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq.Expressions;
using adWspolne;
using InsERT.Mox.ObiektyBiznesowe;
using NexoSfera;

namespace MontazystaZalneTec
{
    // Nexo: the steps of an assembly in the form Montazysta.MontazNexo.cs calls them, cx.WystawRWdlaMontazystyGT() and
    // cx.WystawPWdlaMontazystyGT(), on the context of the anonymous variables it hands to SferaProxy.Uruchom.
    // Their bodies are MWMontazRW (Montazysta.MontazRW.cs) and DodajPWRWRodzajRozchodu (Montazysta.MontazPW.cs), which read the
    // same variables by name through typed parameters (ParametryMontazuRW, ParametryPW). The functions of
    // MontazystaV3.cs take the plain ISferaContext and read their variables by name through ZmienneMontazu.
    public static partial class Montazysta
    {
        /// <summary>
        /// Wystawia RW składników montażu (MWMontazRW) ze zmiennych kontekstu.
        /// </summary>
        public static Result<Tuple2<int, decimal, decimal, bool>> WystawRWdlaMontazystyGT<T>(this ISferaContext<T> cx)
        {
            return MWMontazRW(new KontekstSferyMontazu<T, ParametryMontazuRW>(cx));
        }

        /// <summary>
        /// Wystawia PW kompletu (DodajPWRWRodzajRozchodu) ze zmiennych kontekstu.
        /// </summary>
        public static Result<Tuple2<int>> WystawPWdlaMontazystyGT<T>(this ISferaContext<T> cx)
        {
            return DodajPWRWRodzajRozchodu(new KontekstSferyMontazu<T, ParametryPW>(cx));
        }

        /// <summary>
        /// Zmienna kontekstu Sfery wskazana wyrażeniem a => a.Nazwa, czytana po nazwie ze zmiennych przekazanych do
        /// SferaProxy.Uruchom; brak zmiennej lub inny typ daje wartość domyślną.
        /// </summary>
        public static TValue Var<TValue>(this ISferaContext cx, Expression<Func<ZmienneMontazu, TValue>> match)
        {
            var zmienne = cx.GetType().GetProperty("Parametry")?.GetValue(cx, null);
            return KontekstSferyMontazu<object, ZmienneMontazu>.Zmienna<TValue>(zmienne, match);
        }
    }

    /// <summary>
    /// Zmienne, które czytają funkcje Sfery biorące ISferaContext bez typu zmiennych: takie, jakie przekazuje
    /// demontaż (Montazysta.DemontazNexo.cs) i usuwanie dokumentu.
    /// </summary>
    public sealed class ZmienneMontazu
    {
        public int id_dokumentu { get; set; }
        public int magPwId { get; set; }
        public string uwagiPW { get; set; }
        public List<Tuple2<int, int, decimal, string, decimal>> RtwTwIloscSnCena { get; set; }
    }

    /// <summary>
    /// Kontekst Sfery z typowanymi zmiennymi P nad kontekstem zmiennych T wywołującego: usługi i wyniki przechodzą do
    /// niego, zmienne są czytane po nazwie.
    /// </summary>
    sealed class KontekstSferyMontazu<T, P> : ISferaContext<P> where P : new()
    {
        private readonly ISferaContext<T> cx;

        public KontekstSferyMontazu(ISferaContext<T> cx)
        {
            this.cx = cx;
        }

        internal static TValue Zmienna<TValue>(object zmienne, Expression<Func<P, TValue>> match)
        {
            var member = match.Body as MemberExpression;
            if (zmienne == null || member == null)
                return default(TValue);
            var property = zmienne.GetType().GetProperty(member.Member.Name);
            object value = property == null ? null : property.GetValue(zmienne, null);
            return value is TValue ? (TValue)value : default(TValue);
        }

        public TValue Var<TValue>(Expression<Func<P, TValue>> match)
        {
            return Zmienna(cx.Parametry, match);
        }

        public P Parametry
        {
            get
            {
                var p = new P();
                foreach (var property in typeof(P).GetProperties())
                {
                    var zrodlo = typeof(T).GetProperty(property.Name);
                    if (zrodlo != null && property.CanWrite && property.PropertyType.IsAssignableFrom(zrodlo.PropertyType))
                        property.SetValue(p, zrodlo.GetValue(cx.Parametry, null), null);
                }
                return p;
            }
        }

        public Guid OperatorId => cx.OperatorId;
        public IEnumerable<IErrorInfo> GetErrors(IObiektBiznesowy ob) => cx.GetErrors(ob);
        public Typ PodajObiektTypu<Typ>() => cx.PodajObiektTypu<Typ>();
        public DataTable Result(string query, params SqlParameter[] parameters) => cx.Result(query, parameters);
        public Result CreateSuccess() => cx.CreateSuccess();
        public Result CreateFailure(string errorMessage) => cx.CreateFailure(errorMessage);
        public Result<TR> CreateSuccess<TR>(TR value) => cx.CreateSuccess(value);
        public Result<TR> CreateFailure<TR>(string errorMessage) => cx.CreateFailure<TR>(errorMessage);
        public Result<TR> CreateFailure<TR>(TR value, string errorMessage) => cx.CreateFailure(value, errorMessage);
    }
}
