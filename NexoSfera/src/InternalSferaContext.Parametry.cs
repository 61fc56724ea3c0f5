/*
 * Context that also carries a SferaVariables object and exposes it typed as T.
 */
using System;
using System.Linq.Expressions;

namespace NexoSfera
{
    internal class InternalSferaContext<T> : InternalSferaContext, ISferaContext<T> {

        private readonly SferaVariables variables;

        public InternalSferaContext(AssemblyResolver newResolver, Guid newOperatorId, SferaVariables newVariables)
            : base(newResolver, newOperatorId)
        {
            this.variables = newVariables;
        }

        /// <summary>
        /// Throws InvalidCastException if the stored value is not a T.
        /// </summary>
        public T Parametry => (T)variables.Value;

        /// <summary>
        /// Only a lambda whose body is a member access gives a value, and only its last member name
        /// is looked up. For x =&gt; x.A.B that is "B". For x =&gt; x.Ilosc + 1 the result is
        /// default. A stored value of another type also gives default.
        /// </summary>
        public TValue Var<TValue>(Expression<Func<T, TValue>> match)
        {
            var lambda = match as LambdaExpression;

            if (lambda != null) {

                var member = lambda.Body as MemberExpression;

                if (member != null) {

                    var name = member.Member.Name;
                    object value = variables.GetValue(name);

                    if (value is TValue) {
                        return (TValue)value;
                    }
                    return default(TValue);
                }
                return default(TValue);
            }
            return default(TValue);
        }
        
    }
}
