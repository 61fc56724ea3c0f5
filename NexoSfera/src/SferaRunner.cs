/*
 * Wraps a delegate and calls it with a context.
 */
using System;

namespace NexoSfera
{
    class SferaRunner : MarshalByRefObject
    {
        private Delegate @delegate = null;

        public void Initialize(Delegate newDelegate)
        {
            this.@delegate = newDelegate;
        }

        internal TResult Uruchom<TResult>(ISferaContext cx) where TResult : Result {
            // The delegate must take one argument assignable from ISferaContext and return a
            // TResult.
            return (TResult)@delegate.DynamicInvoke(cx);
        }
    }
}
